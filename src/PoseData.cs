/*
 * Sets fixed target angles on the pawn in code rather than from an asset, then applies them with
 * impelment. Foot and head fields are left as they were. StepLeft and StepRight mirror each other:
 * one hip goes to -90 with its knee at 45, the other hip to 70 with its knee at 0, and the arms go
 * to -80 and 80.
 */
using UnityEngine;

public class PoseData : MonoBehaviour {

	public MuscleController pawn;


	/// <summary>
	/// Sets hips to -90, knees to 100, spine to 45 and middle spine to 0. Dummy_Controller calls
	/// this every frame while Up is held.
	/// </summary>
	public void  JumpPose(){
		
		pawn.leftHipsRot  =  -90f;
		pawn.rightHipsRot = -90f;
		pawn.rightKneeRot = 100f;
		pawn.leftKneeRot = 100f;
		
		pawn.middleSpineRot = 0;
		pawn.spineRot = 45;
		
		
		pawn.leftArmRot = 0;
		pawn.rightArmRot = 0;
		
		pawn.leftLowArmRot = -90;
		pawn.rightLowArmRot = -90;
		
		pawn.impelment ();
	}

	/// <summary>
	/// Bends back with both spine joints at -45 and both arms at -90. Dummy_Controller applies it
	/// every frame when Up is not held.
	/// </summary>
	public void  BendBack(){
		
		pawn.leftHipsRot  =  30f;
		pawn.rightHipsRot = 30f;
		pawn.rightKneeRot = 45f;
		pawn.leftKneeRot = 45f;
		
		pawn.middleSpineRot = -45;
		pawn.spineRot = -45;
		
		
		pawn.leftArmRot = -90;
		pawn.rightArmRot = -90;
		
		pawn.leftLowArmRot = -80;
		pawn.rightLowArmRot = -80;
		
		pawn.impelment ();
	}

	public void StepLeft(){
		
		pawn.leftHipsRot  =  -90;
		pawn.rightHipsRot = 70;
		
		
		pawn.rightKneeRot = 0;
		pawn.leftKneeRot = 45;
		
		
		pawn.middleSpineRot = 0;
		pawn.spineRot = 0;
		
		
		pawn.leftArmRot = -80;
		pawn.rightArmRot = 80;
		
		
		pawn.leftLowArmRot = 0;
		pawn.rightLowArmRot = 0;
		
		
		pawn.impelment ();
		
		
	}

	public void StepRight(){
		
		pawn.leftHipsRot  =  70;
		pawn.rightHipsRot = -90;
		
		
		pawn.rightKneeRot = 45;
		pawn.leftKneeRot = 0;
		
		
		pawn.middleSpineRot = 0;
		pawn.spineRot = 0;
		
		
		pawn.leftArmRot = 80;
		pawn.rightArmRot = -80;
		
		pawn.leftLowArmRot = 0;
		pawn.rightLowArmRot = -0;
		
		
		pawn.impelment ();
		
		
	}
}
