/*
 * Adds a life state to the muscle-driven body: dying drops every joint spring to 0 and blocks
 * further actions.
 */
using UnityEngine;




public class BKM_Pawn : MuscleController {


	public Color defaultPawnColor;
	public Color damageColor ;
	public bool isAlive ;

	public void Die(){
		SetMuscleStrength (0);
		SetMuscleSpeed(1);
		isAlive = false;




	}


	public void Reborn(){
		isAlive = true;
		SetMuscleStrength (0);
		SetMuscleSpeed(1);



	}

	/// <summary>
	/// Puts each jointed body to sleep, but only while the pawn is alive.
	/// </summary>
	public void SleepRigidbody(){
		if (isAlive == false)return;
		
		for (int i = 0; i < pawnJoints.Length; i++) {

		
			pawnJoints[i].GetComponent<Rigidbody> ().Sleep ();
		}
	}

	/// <summary>
	/// Clears linear and angular velocity on each jointed body.
	/// </summary>
	public void SetKinematicBodyState(bool state){
		for (int i = 0; i < pawnJoints.Length; i++) {
		
			pawnJoints[i].GetComponent<Rigidbody> ().velocity = Vector3.zero;
			pawnJoints[i].GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
			
		
		}

	}

}
