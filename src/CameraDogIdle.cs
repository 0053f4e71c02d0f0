/*
 * Switches between the "DogCamera" found at start and dogMoveCamera. With the joystick released,
 * dogMoveCamera copies DogCamera's pose, DogCamera is turned off, and dogMoveCamera shows only
 * while AttackRabbit.camActive is true; pressing the joystick reverses this.
 */
using UnityEngine;

public class CameraDogIdle : MonoBehaviour {
	public GameObject dogMoveCamera;
	GameObject mainCamera;
	// Use this for initialization
	void Start () {
		mainCamera = GameObject.Find ("DogCamera");


	}
	
	// Update is called once per frame
	void Update () {
		if (!JoystickEvent.joyStickPressed) {
			transform.position = mainCamera.transform.position;
			transform.rotation = mainCamera.transform.rotation;

			dogMoveCamera.transform.position = transform.position;
			dogMoveCamera.transform.rotation = transform.rotation;
			mainCamera.SetActive (false);

			if (AttackRabbit.camActive == true) {
				dogMoveCamera.SetActive(true);
			} 


		} else {
			mainCamera.SetActive (true);
			dogMoveCamera.SetActive (false);
	
		}
			
				
			
		if (GuiController.missionComplete) {
			// Detaches the camera from its parent once the mission completes.
			mainCamera.transform.parent = null;
		}
	}
}
