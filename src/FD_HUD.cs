/*
 * Swaps the in-game UI for the pause menu and back, and passes the pause state to PauseManager.
 */
using UnityEngine;

public class FD_HUD : MonoBehaviour {

	public GameObject inGameElements;
	public GameObject pauseMenu;
		
	public void PauseGame(){
		inGameElements.SetActive (false);
		pauseMenu.SetActive (true);
		PauseManager.PauseGame ();
	
	}

	public void ResumeGame(){
		inGameElements.SetActive (true);
		pauseMenu.SetActive (false);
		PauseManager.ResumeGame ();
		
	}

}
