/*
 * Restarts the level when the player falls below killZone or rises above killZoneUp, but only
 * while bKillZONE is set. The trigger flag latches, so the restart is requested once and not every
 * frame.
 */
using UnityEngine;

public class InfinitieGame : MonoBehaviour {

    public static int roofCount;
    public Transform player;
    public float killZone;
    public float killZoneUp;

    public bool trigger;
    public bool bKillZONE;

    void Update()
    {
        if (bKillZONE)
        {
            if (player.transform.position.y < killZone || player.transform.position.y > killZoneUp)
            {
                if (!trigger)
                {
                    trigger = true;
                    LevelManager.instance.RestartLevel();
                }
            }
        }
        
    }

}
