/*
 * Adds one star to LevelManager when any collider enters, then destroys itself. isCollected blocks
 * a second count before the deferred Destroy takes effect.
 */
using UnityEngine;

public class StarPickup : MonoBehaviour {

    public bool isCollected;

    void OnTriggerEnter(Collider info)
    {
            if(!isCollected)
            {
                Add();
            }
           
    }

    private void Add()
    {
        isCollected = true;
        LevelManager.instance.starsCollected += 1;
        Destroy(gameObject);
    }
}
