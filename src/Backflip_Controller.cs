/*
 * Holding Up pulls the body into the jump pose, and holding Down bends it back. While a key is
 * held, the pose is reapplied every frame with the configured spring and damper. With neither
 * held, springs drop to 0 and the body goes loose. The button callbacks set the same flags as the
 * arrow keys.
 */
using UnityEngine;

public class Backflip_Controller : MonoBehaviour {

	private MuscleController con;
	private int t; 
	private int i;
	public Humanoid_PoseData startPose;
	public Humanoid_PoseData bendBack;
	public Humanoid_PoseData jumpPose;
	public Humanoid_PoseData flip;
	public bool isPressing;
	public bool isJump;
	public float tim;

	public bool bRagdoll = false;

	public bool bPull = false;
	public bool bPush = false;

	public float muscleStrength = MuscleController.defaultMuscleStrength;

	public float muscleSpeed = 1.0f;

	private void Start () {

		con = GetComponent<MuscleController> ();



		con.SetMuscleStrength (muscleStrength);
		con.SetMuscleSpeed (muscleSpeed);
		con.poseData = startPose;
		con.Readpos ();


		Time.timeScale = 1;

	
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.Alpha1)) Time.timeScale = 1;
		if (Input.GetKeyDown (KeyCode.Alpha2)) Time.timeScale = 0.5f;
		if (Input.GetKeyDown (KeyCode.Alpha3)) Time.timeScale = 0;


		if (Input.GetKeyDown (KeyCode.Q)) con.SetMuscleStrength(8.0f);
		if (Input.GetKeyDown (KeyCode.W)) con.SetMuscleStrength(800.0f);


		// Spring 0 with damper 1 leaves the joints no pull toward their targets.
		if (!bPull && !bPush) {
			con.SetMuscleSpeed(1.0f);
			con.SetMuscleStrength(0.0f);

		}


		// Push is checked first, so holding both keys gives the bent-back pose.
		if (bPush) {
			con.SetMuscleStrength(muscleStrength);
			con.SetMuscleSpeed(muscleSpeed);
			SetPushPose ();
		} else if (bPull) {
			con.SetMuscleStrength(muscleStrength);
			con.SetMuscleSpeed(muscleSpeed);

			SetPullPose ();
		}

		// The flags change after the pose step above, so a press takes effect from the next frame.
		if (Input.GetKeyDown (KeyCode.UpArrow)) {
			bPull = true;
		}

		if (Input.GetKeyUp (KeyCode.UpArrow)) {
			bPull = false;
		}


		if (Input.GetKeyDown (KeyCode.DownArrow)) {
			bPush = true ;
		}

		if (Input.GetKeyUp (KeyCode.DownArrow)) {
			bPush = false;
		}

	
	}

	public void Backflip(){

		con.poseData = flip;
		con.Readpos ();

	}
	public void Trick(){

		con.poseData = flip;
		con.Readpos ();
		
	}

	public void DisableP(){
		bRagdoll = true;

		con.SetMuscleStrength(5);
	}

	/// <summary>
	/// Toggles between the full default strength and a weak spring of 5.
	/// </summary>
	public void SetRagdollMode(){
		if(bRagdoll)
		{
			bRagdoll = false;
			con.SetMuscleStrength(MuscleController.defaultMuscleStrength);
		}
		else
		{
			bRagdoll = true;
			con.SetMuscleStrength(5);
			
		}
		
	}

	public void OnPushEnter(){
		bPush = true;


	}


	public void OnPushCancel(){
		bPush = false;
		

	}

	public void OnPullEnter(){
		bPull = true;
		
		
	}
	
	
	public void OnPullExit(){
		bPull = false;
		
		
	}

	public void SetPushPose(){

		con.poseData = bendBack;
		con.Readpos ();

	}
	public void SetPullPose(){
		
		con.poseData = jumpPose;
		con.Readpos ();
		
	}

}
