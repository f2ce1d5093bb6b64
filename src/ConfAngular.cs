using UnityEngine;

/// <summary>
/// A limb's muscle: drives the HingeJoint on its own object toward rotation, in degrees.
/// </summary>
public class ConfAngular : MonoBehaviour {

	public float rotation {
		get { return GetComponent<HingeJoint> ().spring.targetPosition; }
		set {
			// JointSpring is a struct, so it has to be copied, changed and assigned back.
			var s = GetComponent<HingeJoint> ().spring;
			s.targetPosition = value;
			GetComponent<HingeJoint> ().spring = s;
		}
	}
}
