/*
 * Every 0.1 seconds, moves the attached AudioSource's volume up or down by a random step of 0.1 to
 * 0.3.
 */
using UnityEngine;

public class ChangeAudioVolume : MonoBehaviour {
	private float volumeVar;
	
	// Use this for initialization
	void Start () {
		InvokeRepeating ("Change", 0, 0.1f);
	}
	
	void Change () {

		int randomvolumeVar = Random.Range (0, 6);

		if (randomvolumeVar == 0) {

			volumeVar = volumeVar + 0.1f;
		}

		if (randomvolumeVar == 1) {

			volumeVar = volumeVar + 0.2f;
		}

		if (randomvolumeVar == 2) {

			volumeVar = volumeVar + 0.3f;
		}

		if (randomvolumeVar == 3) {

			volumeVar = volumeVar - 0.1f;
		}

		if (randomvolumeVar == 4) {

			volumeVar = volumeVar - 0.3f;
		}

		if (randomvolumeVar == 5) {

			volumeVar = volumeVar - 0.2f;
		}

		// Out-of-range values bounce back inside: 0.05 minus 0.3 gives -0.25, stored as 0.1, and
		// 0.95 plus 0.2 becomes 0.9.
		if (volumeVar < 0) {

			volumeVar = 0.1f;
		}

		else if(volumeVar > 1) {

			volumeVar = 0.9f;
		}
		GetComponent<AudioSource> ().volume = volumeVar;
	}
}
