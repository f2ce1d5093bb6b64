/*
 * Keeps one ads manager reachable through instance and shows a video ad on request.
 */
using UnityEngine;

using UnityEngine.Advertisements;

public class GameAdsManager : MonoBehaviour {

	static GameAdsManager ThisInstance;
	
	public static GameAdsManager instance {
		get {
			return ThisInstance;
		}
	}

	void Awake () {
		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		// A later copy destroys itself, leaving the first one in place.
		if (ThisInstance != null) {
			DestroyImmediate (gameObject);
			return;
		}
		
		ThisInstance = this;
	}


	public void ShowVideo(){
		// Shows nothing if no ad is ready yet.
		if (Advertisement.IsReady()) {
			Advertisement.Show();
		}

	}


}
