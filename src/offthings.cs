using UnityEngine;

public class offthings : MonoBehaviour {

	public GameObject joystick,radar;
	/// <summary>
	/// Hides joystick and radar every time this object is enabled.
	/// </summary>
	void OnEnable(){
		radar.SetActive(false);
		joystick.SetActive(false);
	}

	// Update is called once per frame
	void Update () {
	}
}
