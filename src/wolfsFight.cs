/*
 * Runs one enemy's fight with the player. Update steers a NavMeshAgent toward followPoint while
 * GuiController.findkutta is set, and plays Run until within stopping distance, where it starts
 * two-second random attacks; entering the player's trigger also repeats them every two seconds.
 * While the player stays in the trigger, attack jumps on either side cost health at most once per
 * second, shrinking a UI bar or AlphaPower's x scale. When either health drops below 10, Update
 * sets a static GuiController outcome flag and disables this component and its collider.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.AI;
using System.Collections.Generic;

public class wolfsFight : MonoBehaviour {

	/// <summary>
	/// Both health values start at 100 in Start and only ever decrease.
	/// </summary>
	private int powerEnemy;
	private int powerPlayer ;
	public GameObject player;
	public GameObject followPoint;
	public GameObject AlphaPower;
	private float distance;
	bool isAttack;
	bool isAlphaAttack;
	private NavMeshAgent NMA;
	public bool onceAttack;
	public AudioClip[] audioClip;
	public RectTransform objectRectTransform;
	void Start () {
		powerPlayer = 100;
		powerEnemy = 100;
		NMA = GetComponent<NavMeshAgent> ();
		if (!objectRectTransform) {
			objectRectTransform = GameObject.Find ("PlayerPower").GetComponent<RectTransform> ();
		}
		isAttack = false;
		if (!player) {
			player = GameObject.Find ("Player");
		}
	}
	void fightRepeat()
	{
		if (!isAlphaAttack) {
			StartCoroutine ("randomAttack");
		}
	}

	void Update () {
		var distance = (followPoint.transform.position - transform.position).magnitude;
		if (!isAttack) {
			// At 15 per hit the player goes 100, 85, and so on down to 10, then -5, so the seventh
			// enemy attack jump ends the game.
			if (powerPlayer < 10 && !GuiController.gameOver) {
				GetComponent<AudioSource> ().PlayOneShot (audioClip[1]);
				player.transform.GetComponent<Animation> ().Play ("Death01");
				GuiController.strGameOverReason = "You die..!";
				GuiController.gameOver = true;
				isAttack = true;
				onceAttack = false;
				// Cancelled explicitly because disabling the component does not stop calls
				// scheduled with InvokeRepeating.
				CancelInvoke ("fightRepeat");
				transform.GetComponent<wolfsFight> ().enabled = false;
				transform.GetComponent<BoxCollider> ().enabled = false;
				Debug.Log ("game over");
			}
			// The enemy loses after ten hits as LION (10 each, 100 to 0) or after five hits
			// otherwise (20 each).
			if (powerEnemy < 10 && !GuiController.missionComplete) {
				CancelInvoke ("fightRepeat");
				GetComponent<AudioSource> ().PlayOneShot (audioClip[2]);
				GuiController.missionComplete = true;
				isAttack = true;
				onceAttack = false;
				Debug.Log ("mission complete");
				transform.GetComponent<BoxCollider> ().enabled = false;
				transform.GetComponent<wolfsFight> ().enabled = false;
				return;
			}
		}

		if (GuiController.findkutta) {
			NMA.destination = followPoint.transform.position;
		}
		// This runs every frame while in range; fightRepeat skips while isAlphaAttack shows an
		// attack is already running.
		if (distance <= NMA.stoppingDistance) {
					fightRepeat ();
		} else {
			transform.GetComponent<Animation> ().Play ("Run");
		}
		// The flags are static, so this also stops attacks once other code has set either outcome.
		if (GuiController.gameOver || GuiController.missionComplete) {
			CancelInvoke ("fightRepeat");
		}
	}
	IEnumerator randomAttack() {
		isAlphaAttack = true;
		// Range with int arguments excludes 2, so each attack is an even choice between the jump
		// and the plain attack.
		int rand = Random.Range (0, 2);
		if (rand == 1) {
			transform.GetComponent<Animation> ().Play ("Attack Jump");
			GetComponent<AudioSource> ().PlayOneShot (audioClip[0]);
		} else {
			transform.GetComponent<Animation> ().Play ("Attack");
			GetComponent<AudioSource> ().PlayOneShot (audioClip[1]);
		}
		// isAlphaAttack stays true for these two seconds, which spaces attacks even though
		// fightRepeat is called every frame.
		yield return new WaitForSeconds (2f);
		isAlphaAttack = false;
		if (!GuiController.gameOver && !GuiController.missionComplete) {
			transform.GetComponent<Animation> ().Play ("Idled");
		}
	}

	void OnTriggerEnter(Collider colider)
	{
		if (colider.transform.tag == "Player") {
			Debug.Log ("fightstart");
			InvokeRepeating ("fightRepeat", 1f, 2f);
		}
	}
	void OnTriggerStay(Collider colider)
	{
		// onceAttack is true for one second after each round, so a continuous stay applies at most
		// one round of damage per second.
		if (colider.transform.tag == "Player" && !onceAttack) {
			Debug.Log (" collider player");
			if (player.transform.GetComponent<Animation> ().IsPlaying ("Attack Jump")) {
				if (transform.name == "LION") {
					powerEnemy -= 10;
					AlphaPower.transform.localScale = new Vector3 (AlphaPower.transform.localScale.x - 0.17f, AlphaPower.transform.localScale.y, AlphaPower.transform.localScale.z);
				} else {
					powerEnemy -= 20;
					AlphaPower.transform.localScale = new Vector3 (AlphaPower.transform.localScale.x - 0.3f, AlphaPower.transform.localScale.y, AlphaPower.transform.localScale.z);
				}
			}
			// Only the enemy's jump attack hurts the player; the plain attack does not.
			if (transform.GetComponent<Animation> ().IsPlaying ("Attack Jump")) 
			{
				powerPlayer -= 15;
				objectRectTransform.sizeDelta = new Vector2 (objectRectTransform.rect.width - 15f, objectRectTransform.rect.height);
			}
			StartCoroutine ("onceAttackFalseAgain");
		}
	}
	IEnumerator onceAttackFalseAgain() {
		onceAttack = true;
		yield return new WaitForSeconds (1f);
		onceAttack = false;
	}
	void OnTriggerExit(Collider colider)
	{
		if (colider.transform.tag == "Player") {
			transform.GetComponent<Animation>().Play("Run");
		}
	}
	void death() {
		transform.GetComponent<Animation> ().Stop ();
		transform.GetComponent<Animation> ().Play ("Death01");
	}
	/// <summary>
	/// Disabling the component is how both outcomes end, so the death animation plays only when
	/// the enemy has lost.
	/// </summary>
	void OnDisable() {
		if (powerEnemy < 10) {
			transform.GetComponent<Animation> ().Stop ();
			transform.GetComponent<Animation> ().Play ("Death01");
		}
		Debug.Log ("ondisable");
	}
}
