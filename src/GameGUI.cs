/*
 * Keeps one GUI object reachable through instance and toggles the level finish window, which
 * FinishTrigger shows.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameGUI : MonoBehaviour {
	
	static GameGUI ThisInstance;
	
	public GameObject levelFinishWindow;

	public static GameGUI instance {
		get {
			return ThisInstance;
		}
	}
	
	void Awake () {
		// A later copy destroys itself, leaving the first one; instance stays null until the first
		// Awake has run.
		if (ThisInstance != null) {
			DestroyImmediate (gameObject);
			return;
		}
		
		ThisInstance = this;
	}

	public void ShowLvlFinishWindow(){

		levelFinishWindow.SetActive(true);


	}

	public void HideLvlFinishWindow(){
		
		levelFinishWindow.SetActive(false);
		
		
	}
}
