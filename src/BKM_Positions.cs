/*
 * Marked serializable so a jump position and end point show as one nested Inspector field.
 */
using UnityEngine;

[System.Serializable]
public class BKM_Positions{

	public Vector3 jumpPosition;
	public GameObject jumpEndPoint;




}
