using UnityEngine;

public class gameOver : MonoBehaviour {

	/// <summary>
	/// Any collider tagged Player entering this trigger completes the mission; nothing is reset
	/// afterwards.
	/// </summary>
	void OnTriggerEnter(Collider c){
		if(c.transform.tag == "Player"){
			GuiController.missionComplete = true;
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
