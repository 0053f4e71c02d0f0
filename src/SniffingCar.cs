using UnityEngine;

/// <summary>
/// On b_cube. moving_car enables it while a car is at the cube; the counter then rises 4.5 per
/// second and the sniffing sound starts once.
/// </summary>
public class SniffingCar : MonoBehaviour {
	public float counter;
	public bool isAudioPlaying;

	void Update () {
		counter = counter + 4.5f * Time.deltaTime;
		if (!isAudioPlaying) {
			GetComponent<AudioSource> ().Play ();
			isAudioPlaying = true;
		}
	}
}
