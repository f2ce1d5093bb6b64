/*
 * Gives the menu pawn a very weak spring of 2 with damper 1 at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuStart : MonoBehaviour {

	public MuscleController pawn;

	public void Start(){
		pawn.SetMuscleStrength (2);
		pawn.SetMuscleSpeed (1);




	}




}
