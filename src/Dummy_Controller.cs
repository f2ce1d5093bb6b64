/*
 * While Up is held, the body is driven into the jump pose; otherwise it is driven into the
 * bent-back pose. Both go through the PoseData component on the same object. Q and W set the
 * spring strength to 0 or 800, and keys 1 and 2 set the time scale.
 */
using UnityEngine;

public class Dummy_Controller : MonoBehaviour
{

	private PoseData poseData;

	private MuscleController con;
	private int t; 
	private int i;

	public bool isJump = false;

	void Start ()
	{
		poseData = GetComponent<PoseData> ();

		con = GetComponent<MuscleController> ();
		



	}

	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.UpArrow)) {
			Jump ();
		}

		if (Input.GetKeyUp (KeyCode.UpArrow)) {
			UnJump ();
		}



		if (Input.GetKeyDown (KeyCode.Space)) {

		}

		if (Input.GetKeyUp (KeyCode.Space)) {
			
		}

		if (Input.GetKeyDown (KeyCode.Q))
			con.SetMuscleStrength (0);
		if (Input.GetKeyDown (KeyCode.W))
			con.SetMuscleStrength (800);


		if (Input.GetKeyDown (KeyCode.Alpha1)) Time.timeScale =1;
		if (Input.GetKeyDown (KeyCode.Alpha2)) Time.timeScale = 0.5f;


		// Runs every frame, so the joint targets are rewritten even when the pose has not changed.
		if (isJump) {
			poseData.JumpPose ();

		} else {
			poseData.BendBack ();
		}


	}

	public void Jump ()
	{
		isJump = true;
	}

	public void UnJump ()
	{
		isJump = false;
	}
}
