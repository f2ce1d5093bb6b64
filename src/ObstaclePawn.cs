/*
 * When something tagged Player collides with this object, calls DisableP on the
 * Backflip_Controller of the registered pawn.
 */
using UnityEngine;

public class ObstaclePawn : MonoBehaviour {

    public void OnCollisionEnter(Collision info)
    {
       if(info.collider.tag == "Player")
        {
            PawnAccess.instance.GetComponent<Backflip_Controller>().DisableP();
        }
    }

}
