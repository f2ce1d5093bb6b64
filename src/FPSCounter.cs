/*
 * Shows a smoothed frame time and frame rate, plus the current quality level index, in the
 * top-left corner.
 */
using UnityEngine;


public class FPSCounter : MonoBehaviour
{
	public GUIStyle style;
	private float deltaTime;

	void Update()
	{

		// Moves the average a tenth of the way toward each new frame time: an average of 0.020
		// with a 0.030 frame becomes 0.021.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
	}

	void OnGUI()
	{
		int w = Screen.width,
		h = Screen.height;



		// Uses integer math: at a screen height of 1080 the label is 21 pixels high and the font
		// size is 43.
		Rect rect = new Rect(0, 0, w, h * 2 / 100);
		Rect rect2 = new Rect(0, 30, w, h * 2 / 100);
		style.alignment = TextAnchor.UpperLeft;
		style.fontSize = h * 4 / 100;
		style.normal.textColor = new Color(0, 0,0.5f,1.0f);
		float msec = deltaTime * 1000.0f;
		float fps = 1.0f / deltaTime;
		string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
		GUI.Label(rect, text, style);

		GUI.Label (rect2, "" + QualitySettings.GetQualityLevel(), style);




	}


}
