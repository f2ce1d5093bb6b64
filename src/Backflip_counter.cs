using UnityEngine;

/// <summary>
/// Exposes the body's local X euler angle, which Unity reports in the range 0 to 360.
/// </summary>
public class Backflip_counter : MonoBehaviour {

	public Transform body;

	public float rotation;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		rotation = body.localRotation.eulerAngles.x;
	}
}
