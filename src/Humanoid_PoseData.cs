/*
 * Asset holding a target angle for each joint; MuscleController.Readpos copies these values into
 * its own fields.
 */
using UnityEngine;

public class Humanoid_PoseData : ScriptableObject {



	public float leftHips;
	public float rightHips;
	public float rightKnee;
	public float leftKnee;

	public float middleSpine;

	public float spine;

	public float leftArm;
	public float rightArm;
	public float leftLowArm;
	public float rightLowArm;


	public float leftFoot;
	public float rightFoot;

	public float head;








}
