/*
 * Hides cube at start, shows it on any collision, and hides it again 2 seconds later; each
 * collision starts its own timer.
 */
using UnityEngine;
using System.Collections;
public class star : MonoBehaviour {
	public GameObject cube;


	// Use this for initialization
	void Start () {
		cube.SetActive (false);
	}

	void OnCollisionEnter(Collision collision){

		cube.SetActive (true);
		StartCoroutine (wait ());

	}
	IEnumerator wait(){
		yield return new WaitForSeconds (2);
		cube.SetActive (false);
	}
}
