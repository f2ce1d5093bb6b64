/*
 * On the first trigger entry, shows the finish window, waits three seconds and finishes the level.
 */
using UnityEngine;
using System.Collections;

public class FinishTrigger : MonoBehaviour {

	public bool finshed = false;

	public void OnTriggerEnter (Collider info) {

		if (finshed)	return;

		finshed = true;
		StartCoroutine( waitForEnd());


		
	}

	public IEnumerator waitForEnd(){
	
		GameGUI.instance.ShowLvlFinishWindow ();

		// Counts scaled time, so with the time scale at 0 this wait does not end.
		yield return new WaitForSeconds(3);



		
		LevelManager.instance.FinishLevel();
		Debug.Log ("finish");
		
	}


}
