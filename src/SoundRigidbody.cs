/*
 * Plays an impact clip on collisions with anything not tagged Player. bPlay stays false for 0.3
 * seconds, so a burst of collisions gives one sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundRigidbody : MonoBehaviour {

    public AudioClip impact;

    private bool bPlay = true;

    void OnCollisionEnter(Collision collision)
    {
        if(collision.gameObject.tag != "Player" && bPlay)
        StartCoroutine(playSound());
    }

    IEnumerator playSound()
    {
        bPlay = false;
        GetComponent<AudioSource>().PlayOneShot(impact);
        yield return new WaitForSeconds(.3f);
        bPlay = true;
    }
}
