/*
 * Gives any script a click sound: Awake stores the latest instance in Static, whose own
 * AudioSource then plays clickSound.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
	public static SoundController Static;
	public AudioClip clickSound;

	void Awake () {
		Static = this;
	}

	public void PlayClickSound () {
		GetComponent<AudioSource> ().PlayOneShot (clickSound);
	}
}
