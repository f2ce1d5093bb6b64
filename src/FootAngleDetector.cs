/*
 * Locks a foot in place when it touches down nearly level, then posts OnPlayerLanded.
 * BKM_Controller detaches the feet when a run starts and arms checking one step later. A landing
 * disarms checking again. Once OnPlayerHit has arrived, no landing is reported.
 */
using UnityEngine;

public class FootAngleDetector : MonoBehaviour {

	public float angle;
	public bool isDie;
	public bool execute;

	public bool bAttached;


	void Awake(){
		NotificationsManager.Instance.AddListener (this, "OnPlayerHit");
	}

	public void OnPlayerHit (Component obj) {
		isDie = true;
		print ("die BKM_Cont2");
		}
	

	public bool CheckForRotation(){
		var ang = transform.rotation.eulerAngles.x;
		angle = ang;

		// eulerAngles.x lies in 0 to 360, so a tilt of -5 reads 355. Tilts within 9 of level on
		// either side pass, with the bounds excluded.
		if ((ang > 0 && ang < 9) || (ang > 351 && ang < 360)) {
			return true;
		} else {
			return false;
		}



	}
	public void OnCollisionEnter(Collision info) {


		if (execute == false) return;
		if (info.gameObject.tag == "Player")
		{
			return;
		}
	
		if (isDie)return;

		if(	CheckForRotation() && !bAttached)
		{

			Attach();
		}

	}

	public void Attach(){

		// Freezes all rotation and the X position, then snaps the foot level.
		GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionX;

		transform.eulerAngles = new Vector3 (0, 0, 0);
		bAttached = true;
		execute = false;

		NotificationsManager.Instance.PostNotification (this, "OnPlayerLanded");

	}
	public void Detach(){


		// Frees rotation about X only; X position and the other rotations stay frozen.
		GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
		bAttached = false;
	}

	public void StartChecking(){
		execute = true;


	}
}
