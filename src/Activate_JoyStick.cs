using UnityEngine;

/// <summary>
/// Holds joystick objects set in the Inspector; Start does nothing with them.
/// </summary>
public class Activate_JoyStick : MonoBehaviour {
	public GameObject [] joysticks;
	// Use this for initialization
	void Start () {
	}
}
