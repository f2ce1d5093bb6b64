/*
 * Remembers the last rigidbody that entered the trigger and, on Attach, pins it to this object
 * with a new FixedJoint.
 */
using UnityEngine;

public class Hand_Controller : MonoBehaviour {

	public Rigidbody rb;

	public FixedJoint joint;

	public GameObject hand;

	void OnTriggerEnter(Collider col) {
		rb = col.gameObject.GetComponent<Rigidbody>();


	}
	void OnTriggerExit(Collider other) { rb = null; }

	public void Attach () {
		// Does nothing when no body is in range.
		if (rb != null)
		{
			joint = gameObject.AddComponent <FixedJoint>();
			joint.connectedBody = rb;
		}
	}
	public void Detach(){
		// Removes the joint made by the latest Attach.
		Destroy(joint );

	}

}
