/*
 * Reports the first hit by anything not tagged Player. It plays a random clip, adds the impact
 * speed to the damage and posts OnPlayerHit.
 */
using UnityEngine;
using System.Collections.Generic;

public class CollisionDetector : MonoBehaviour {

	public float dmgTaken;

	public bool taken;

	public string nameB;

	public List<AudioClip>  soundList = new List<AudioClip>();


	public void OnCollisionEnter(Collision info) {
		if (info.gameObject.tag == "Player")
		{
			return;
		}
		// Once taken is set, later collisions do nothing.
		if (taken) return;

		if (soundList.Count > 0) {
			// The integer form of Range excludes the upper bound, so any index from 0 to Count-1
			// can be picked.
			AudioSource.PlayClipAtPoint(soundList [Random.Range (0, soundList.Count)], transform.position);

		}
		// Damage equals the speed of impact, so a hit at 7 m/s adds 7.
		dmgTaken += info.relativeVelocity.magnitude;

		taken =  true;
		NotificationsManager.Instance.PostNotification (this, "OnPlayerHit");


	}




}
