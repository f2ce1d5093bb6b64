/*
 * Measures the player's straight-line distance from its start point and keeps the best result in
 * PlayerPrefs under the key BD.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistanceCounter : MonoBehaviour {

	public Transform player;
	public Vector3 startDistance;

	public float distance;
	public float best;

	// Use this for initialization
	void Start () {

		startDistance = player.position;
		// Reads 0 when nothing has been saved yet.
		best = PlayerPrefs.GetFloat ("BD");
	}
	
	// Update is called once per frame
	void Update () {

		distance = Vector3.Distance (player.position , startDistance);

		// Saves on every frame that beats the record.
		if (distance > best) {
	
			PlayerPrefs.SetFloat("BD", distance);
			best = PlayerPrefs.GetFloat ("BD");
			
		}



	
	}
}
