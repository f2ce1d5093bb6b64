/*
 * Drives a ragdoll toward a pose by setting target rotations on its joints and tuning the springs
 * of all its hinge joints. A pose comes either from a Humanoid_PoseData asset through Readpos, or
 * from fields written directly, as PoseData does, followed by impelment. The strength and speed
 * calls change every hinge joint found under this object, so they must come after Awake has run.
 */
using UnityEngine;

public class MuscleController : MonoBehaviour {

	public Humanoid_PoseData poseData;

	/// <summary>
	/// Full strength; Backflip_Controller starts from it and returns to it.
	/// </summary>
	public const float defaultMuscleStrength = 1000;

	/// <summary>
	/// These joints receive the target angles in impelment.
	/// </summary>
	public ConfAngular leftHips;
	public ConfAngular rightHips;

	public ConfAngular leftKnee;
	public ConfAngular rightKnee;

	public ConfAngular leftUpArm;
	public ConfAngular rightUpArm;

	public ConfAngular leftLowArm;
	public ConfAngular rightLowArm;

	public ConfAngular middleSpine;
	public ConfAngular spine;


	//-----------
	public float leftHipsRot;
	public float rightHipsRot;
	public float leftKneeRot;
	public float rightKneeRot;

	public float leftArmRot;
	public float rightArmRot;

	public float leftLowArmRot;
	public float rightLowArmRot;

	public float middleSpineRot;

	public float spineRot;



	public float leftFootRot;
	public float rightFootRot;

	public float headRot;



	/// <summary>
	/// Filled in Awake with every HingeJoint on this object and its children; both spring setters
	/// loop over it.
	/// </summary>
	public HingeJoint [] pawnJoints;

	public Hand_Controller leftH;
	public RigidbodyConstraints muscleConstraint;

	public Hand_Controller rightH;

	public void Awake(){
		
		pawnJoints = transform.GetComponentsInChildren<HingeJoint> ();




	}



	public void Start () {

		// Without a pose asset, the body keeps whatever targets it already had.
		if(poseData != null)
		Readpos ();
	
	}

	/// <summary>
	/// Needs a non-null poseData. It copies the asset into the working fields, then applies them.
	/// </summary>
	public void Readpos(){
		
		leftHipsRot = poseData.leftHips;
		rightHipsRot = poseData.rightHips;
		rightKneeRot = poseData.rightKnee;
		leftKneeRot = poseData.leftKnee;

		middleSpineRot = poseData.middleSpine;
		spineRot = poseData.spine;
		

		leftArmRot = poseData.leftArm;
		rightArmRot = poseData.rightArm;

		leftLowArmRot = poseData.leftLowArm;
		rightLowArmRot = poseData.rightLowArm;

		leftFootRot = poseData.leftFoot;
		rightFootRot = poseData.rightFoot;

		headRot = poseData.head;


		impelment ();

	}

	public void impelment(){
		
		leftHips.rotation = leftHipsRot;



		rightHips.rotation = rightHipsRot;
		leftKnee.rotation = leftKneeRot;
		rightKnee.rotation = rightKneeRot;



		leftUpArm.rotation = leftArmRot;
		rightUpArm.rotation = rightArmRot;

		middleSpine.rotation = middleSpineRot;


		leftLowArm.rotation = leftLowArmRot;
		rightLowArm.rotation = rightLowArmRot;

		spine.rotation = spineRot;

	}

	/// <summary>
	/// JointSpring is a struct, so each joint's copy is changed and then written back; without the
	/// write-back the joint keeps its old spring. A strength of 0, as in BKM_Pawn.Die, leaves no
	/// pull toward the targets.
	/// </summary>
	public void SetMuscleStrength(float strength){
		for (int i = 0; i < pawnJoints.Length; i++) {

			var s = pawnJoints [i].spring;
			s.spring = strength;
			pawnJoints [i].spring = s;
		}
	}

	/// <summary>
	/// Writes the value as the damper of each joint's spring, using the same copy-and-write-back
	/// step.
	/// </summary>
	public void SetMuscleSpeed(float speed) {
		for (int i = 0; i < pawnJoints.Length; i++) {

			var s = pawnJoints [i].spring;
			s.damper = speed;
			pawnJoints [i].spring = s;
		}
	}




}
