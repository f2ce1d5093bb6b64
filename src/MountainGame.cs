/*
 * Restarts the level once the player drops more than freeFlyDis below LevelGeneratorDi's newest
 * chunk. The trigger flag keeps it to a single restart request.
 */
using UnityEngine;

public class MountainGame : MonoBehaviour {

    public Transform player;
    public LevelGeneratorDi di;
    public float freeFlyDis;
    public bool trigger;

    void Start()
    {

    }

    void Update()
    {
        if (player.transform.position.y + freeFlyDis < di.current.transform.position.y)
        {

            if (!trigger)
            {
                trigger = true;
                LevelManager.instance.RestartLevel();
            }

        }
    }
}
