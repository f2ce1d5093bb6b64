/*
 * Sets the linked pawn's spring strength once, from the Inspector value.
 */
using UnityEngine;

public class Dummy_AI : MonoBehaviour {


	public MuscleController pawn;

	public float muscle;

	void Start () {
		pawn.SetMuscleStrength (muscle);
	}
	
	
}
