/*
 * Counts down the static activationTime, set per level elsewhere, only while the game is running
 * and SniffingDetection.timerStart is true. It shows whole seconds and beeps during the last 6. At
 * zero it records "Time Over!" and ends the game 2 seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class BombDisposeTimer : MonoBehaviour {
	public Text countdownTotalText;
	public AudioClip sound;
	public bool soundController; 
	public static float activationTime;
	public static int noOfDetections;

	public bool hurryUpAudioPlayOnce;
	public bool timeUpAudioPlayOnce;
	void Start()
	{
		soundController = false;
		noOfDetections = 0;
	}

	void Update () {
		if(!GuiController.gameOver && !GuiController.missionComplete && SniffingDetection.timerStart==true)
		{
		if(activationTime > 1)
		{
			// The int cast truncates, so 5.7 shows as "5s"; values at or below 1 are not drawn
			// here.
			countdownTotalText.text = (int)activationTime+"s";
			// soundController stays true for 1 second in WaitforSound, limiting the beep to once
			// per second.
			if ( activationTime <= 6 && !soundController) {
				StartCoroutine (WaitforSound ());
			}
		}
		activationTime -= Time.deltaTime;
		if(activationTime <= 0){
			countdownTotalText.text = (int)activationTime+"s";
			GuiController.strGameOverReason = "Time Over!";
			activationTime = 0.0f;
			// TimeUp sets this guard itself, so only one 2-second game-over countdown starts.
			if(!timeUpAudioPlayOnce)
			StartCoroutine (TimeUp ());
		}
		}

	
	}

	IEnumerator WaitforSound(){
		soundController = true;
		GetComponent<AudioSource> ().PlayOneShot (sound);
		yield return new WaitForSeconds (1.0f);
		soundController = false;
	}

	IEnumerator TimeUp(){
		timeUpAudioPlayOnce = true;
		yield return new WaitForSeconds (2.0f);
		GuiController.gameOver = true;
	}

	
}
