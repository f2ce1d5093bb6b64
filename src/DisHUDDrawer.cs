/*
 * Shows the current and best distance as whole metres; the cast truncates, so 12.9 shows as 12 m.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisHUDDrawer : MonoBehaviour {

	public Text starText;
	public Text bestText;
	public DistanceCounter ds;

	void Update(){
		starText.text = (int)ds.distance + " m";
		bestText.text = (int)ds.best + " m";
	}
}
