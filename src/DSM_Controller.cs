/*
 * Up, Down and Space load the left step, right step and trick poses, each with a spring of 80.
 */
using UnityEngine;

public class DSM_Controller : MonoBehaviour {

	public Humanoid_PoseData stepL;
	public Humanoid_PoseData stepR;
	public Humanoid_PoseData trick;

	public MuscleController pawn;

	void Start () {
		// Damper 1 and spring 80 are in place before any key is pressed.
		pawn.SetMuscleSpeed (1);
		pawn.SetMuscleStrength (80);
	}
	

	public void Update () {

		if (Input.GetKeyDown (KeyCode.UpArrow)) {

			pawn.poseData = stepL;
			pawn.Readpos ();
			pawn.SetMuscleSpeed (1);
			pawn.SetMuscleStrength (80);

		}

		if (Input.GetKeyDown (KeyCode.DownArrow)) {
		
			pawn.poseData = stepR;
			pawn.Readpos ();
			pawn.SetMuscleStrength (80);

		}

		if (Input.GetKeyDown (KeyCode.Space)) {
			
			pawn.poseData = trick;
			pawn.Readpos ();
			pawn.SetMuscleStrength (80);
			
		}



	}
}
