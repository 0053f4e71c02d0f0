/*
 * Turns this wolf toward the player each frame. Whenever the player is within 5 units and no
 * attack is running, it plays one of two attack animations for 2 seconds before returning to idle.
 */
using UnityEngine;
using System.Collections;

public class AlphaWolfsAttack : MonoBehaviour {
	int power;
	public GameObject player;
	float distance;
	public bool isAttack=false;


	// Use this for initialization
	void Start () {
		isAttack=false;
		power=100;
		if(!player){
			player=GameObject.Find("Player");
		}
	}
	IEnumerator fighting(){

		// Integer Random.Range excludes its upper bound, so j is 1 or 2.
		int j=Random.Range(1,3);
		if(j==1){
			transform.GetComponent<Animation>().Play ("Attack");
		}
	else if(j==2){
		transform.GetComponent<Animation>().Play ("Attack Jump");
	}
		// Set before the first yield, which StartCoroutine runs to immediately, so the same
		// frame's check in Update already sees an attack in progress.
		isAttack=true;

		yield return new WaitForSeconds(2.0f);

		isAttack=false;
		transform.GetComponent<Animation>().Play ("Idled");
	}
	// Update is called once per frame
	void Update () {
	
		distance= (player.transform.position - transform.position).magnitude;
		if(distance<5 && isAttack==false){
			StartCoroutine("fighting");	

	  }

		Vector3  target=player.transform.position-transform.position;
	
		// Eases toward facing the player at a rate of 3 times the frame time instead of snapping.
		transform.rotation=Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(target),3f*Time.deltaTime);

	
	}
	void OnTriggerEnter(Collider colider){
		if(colider.transform.tag=="Player"){
			Debug.Log("player colider "+colider.transform.tag);
			if(colider.transform.GetComponent<Animation>().IsPlaying("Attack Jump")){
				Debug.Log("isAnimation is playing "+colider.transform.tag);
				// Counts hits from the player's jump attack; starting at 100, twenty hits bring it
				// to 0, and the value is only logged.
				power-=5;
				Debug.Log("power = "+power);
			}

		}

	}
}
