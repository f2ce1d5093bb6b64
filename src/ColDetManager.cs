/*
 * Holds a reference to the collision detector on the spine, set in the Inspector.
 */
using UnityEngine;

public class ColDetManager : MonoBehaviour {


	public CollisionDetector spine;



}
