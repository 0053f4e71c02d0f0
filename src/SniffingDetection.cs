using UnityEngine;

/// <summary>
/// On the player: timerStart is true while this component is enabled on an active object, so the
/// countdown starts when the player takes over.
/// </summary>
public class SniffingDetection : MonoBehaviour {
	public static bool timerStart;

	void OnEnable () {
		timerStart = true;
	}

	void OnDisable () {
		timerStart = false;
	}
}
