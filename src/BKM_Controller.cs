/*
 * Drives a jointed body through a fixed run of poses, one step per Up arrow press, and resets it
 * to a standing pose when it lands. Each step sets joint spring and damper on the BKM_Pawn and
 * loads the next entry of poseList. FootAngleDetector posts OnPlayerLanded through
 * NotificationsManager to restart the run. CollisionDetector posts OnPlayerHit to kill the pawn,
 * after which presses are ignored. Keys 1 to 3 set the global time scale to 1, 0.5 and 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class BKM_Controller : MonoBehaviour
{
	public enum Pawn_State
	{
		Stand,
		Trick,
		Landing,
	}

	private BKM_Pawn con;
	private int t;
	private int i;
	public BKM_Controller.Pawn_State currentState;
	public GameObject leftLeg;
	public GameObject rightLeg;
	public Rigidbody rl;
	public Rigidbody ll;
	public Vector3 force;
	public float mass;
	public bool isJump = false;
	public FootAngleDetector lF;
	public FootAngleDetector rF;

	public List<Humanoid_PoseData> poseList = new List<Humanoid_PoseData>();

	/// <summary>
	/// Index of the next step in DoBKMAction: 0 after a reset, 5 once the whole run has been
	/// played.
	/// </summary>
	public int st = 0;


	/// <summary>
	/// Start runs after every Awake, so the pawn's joint list is already filled when the springs
	/// are set here.
	/// </summary>
	private void Start ()
	{
		con = GetComponent<BKM_Pawn> ();

		ChangeState (Pawn_State.Stand);



	}

	/// <summary>
	/// Only Stand has setup: spring 800, damper 50, pose 0, and the step counter back to 0. Any
	/// other state is just recorded. Needs at least one entry in poseList.
	/// </summary>
	public void ChangeState (BKM_Controller.Pawn_State State)
	{
		this.currentState = State;
		switch (currentState) {
		case Pawn_State.Stand:
			
			con.SetMuscleStrength (800);
			con.SetMuscleSpeed (50);
			con.poseData = poseList [0];
			con.Readpos ();
			st = 0;

			break;
		}
	}

	/// <summary>
	/// These names must match the handler methods below, because the manager delivers each
	/// notification by calling the method of that name.
	/// </summary>
	public void OnEnable ()
	{
		NotificationsManager.Instance.AddListener (this, "OnPlayerLanded");
		NotificationsManager.Instance.AddListener (this, "OnPlayerHit");

	}

	public void Restart(){

		con.SetMuscleStrength (800);
		con.SetMuscleSpeed (50);
		con.poseData = poseList [0];
		con.Readpos ();
		st = 0;



	}

	public void OnPlayerLanded (Component obj)
	{

		ChangeState (Pawn_State.Stand);
		print ("Workesfg");
	}

	public void OnPlayerHit (Component obj)
	{
		con.Die ();
		print ("die BKM_Cont");
	}

	void Update ()
	{
		// Global Time Controller
		if (Input.GetKeyDown (KeyCode.Alpha1)) {
			Time.timeScale = 1;
		}

		if (Input.GetKeyDown (KeyCode.Alpha2)) {
			Time.timeScale = 0.5f;
		}

		if (Input.GetKeyDown (KeyCode.Alpha3)) {
			Time.timeScale = 0;
		}
		// End

		if (Input.GetKeyDown (KeyCode.UpArrow)) {

			DoBKMAction ();


		} 
	}

	public void ApplyPose(int id){
		con.poseData = poseList [id];
		con.Readpos ();
	}



	/// <summary>
	/// Each press advances one step and uses poses 1 to 5, so poseList needs six entries. For
	/// example, five presses load poses 1, 2, 3, 4 and 5, leaving st at 5. From then on the default
	/// case ignores presses until a landing resets st to 0.
	/// </summary>
	public void DoBKMAction(){
		if (con.isAlive == false)return;
		switch (st) {
	
		case 0:
			// Frees the feet here; the next step arms them so a level touchdown can be detected.
			lF.Detach ();
			rF.Detach ();
			con.SetMuscleSpeed (100);
			ApplyPose (1);
			st++;
			break;
		case 1:
			lF.StartChecking ();
			rF.StartChecking ();
			con.SetMuscleStrength (1000);
			con.SetMuscleSpeed (2);
			ApplyPose (2);
			st++;
			break;
		case 2:
			ApplyPose (3);
			st++;
			break;
		case 3:
			con.SetMuscleStrength (1000);
			con.SetMuscleSpeed (100);
			ApplyPose (4);
			st++;
			break;
		case 4:
			con.SetMuscleStrength (400);
			con.SetMuscleSpeed (100);
			ApplyPose (5);
			st++;
			break;

		default: 
			break;
			
		}

	}


}
