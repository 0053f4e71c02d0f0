/*
 * Drives the dog's hunt while an enemy stays in the trigger: a rabbit is eaten under a close-up
 * camera, and a stag touched during the jump attack is killed, which ends the mission. The static
 * camActive tells CameraDogIdle whether its follow camera may show. Once no active "Rabbit"
 * remains, a cube is revealed on levels 1 and 7. Touching it shows the dead rabbits and completes
 * the mission three seconds later.
 */
using UnityEngine;
using System.Collections;

public class AttackRabbit : MonoBehaviour {
	public float counter;
	public float c;
	public GameObject camFront;
	public GameObject camIdle;
	public GameObject rabit;
	public GameObject cube;
	public static bool camActive;
	public GameObject[] deadRabbit;

	// Use this for initialization
	void Start () {
		camActive = true;
		for(int i= 0; i < deadRabbit.Length; i++){
			deadRabbit[i].SetActive(false);
		}
		counter = 0;
		c = 0;
	}
	void Update(){
		if (PlayerPrefs.GetInt ("SelectLevel") == 1 || PlayerPrefs.GetInt ("SelectLevel") == 7) {
			// GameObject.Find returns only active objects, so this holds once every object named
			// "Rabbit" is disabled.
			if (GuiController.findkutta == true && !GameObject.Find ("Rabbit")) {
				cube.SetActive (true);
			}
				
		} 

	
	}

	IEnumerator StagDistroy(Collider stag){
		transform.gameObject.GetComponent<Animation> ().Play ("Eating");
		yield return new WaitForSeconds (5.0f);
		stag.gameObject.SetActive (false);

		yield return new WaitForSeconds (1.0f);

		GuiController.missionComplete = true;
	}



	void OnTriggerExit(Collider c){
			camActive=true;
	

	}
	void OnTriggerStay(Collider c){

		if (c.transform.tag == "Enemy") {
			if (c.transform.name != "STAG") {
				// Counts stay calls from any enemy other than the stag, including the cube.
				counter = counter + 1f;
					if (c.transform.name != "Cube") {
						if (c.transform.name == "Rabbit") {
							gameObject.GetComponent<Animation> ().Play ("Eating");
							camFront.SetActive(true);//Rabbit Camera
							camActive=false;
							// After more than 60 stay calls disableChild starts; it resets counter
							// only after its 2-second wait.
							if (counter > 60) {
								StartCoroutine (disableChild (c));

							}
						}
			}
			}

			if (c.transform.name == "STAG") {
				

					// The stag dies only while this object is mid "Attack Jump"; the second Play
					// call replaces idle2 with death.
					if (transform.gameObject.GetComponent<Animation> ().IsPlaying ("Attack Jump")) {
						c.transform.GetComponent<Animation> ().Play ("idle2");
						c.transform.GetComponent<Animation> ().Play ("death");
					transform.gameObject.GetComponent<Animation> ().Play ("Eating"); 
					c.GetComponent<AudioSource> ().enabled=true;
						c.GetComponent<destinationPoint> ().enabled = false;
					}

					// A disabled destinationPoint marks the stag as killed, so StagDistroy is
					// started on this and every later stay call.
					if (c.GetComponent<destinationPoint> ().enabled == false) {
						StartCoroutine ("StagDistroy", c);

					}
				}
		
		
		}
	}

	void gameOver(){
		for (int r = 0; r < deadRabbit.Length; r++) {
			deadRabbit [r].SetActive (false);
		}

		GuiController.missionComplete = true;
	}

	void OnTriggerEnter(Collider collider){
		if (collider.transform.tag == "Enemy") {
			if (collider.transform.name == "Rabbit") {
				gameObject.GetComponent<Animation>().Play("Hit Up");
				collider.GetComponent<Animation>().Play("death");
				// Stopping the AI and NavMeshAgent keeps the dead rabbit from moving.
				collider.GetComponent<EnemyAI>().enabled=false;
				collider.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled=false;
				collider.GetComponent<AudioSource> ().enabled=true;
			
			}
			if (collider.transform.name == "Cube") {
				if (!GameObject.Find ("Rabbit")) {
					rabit.SetActive (false);
					for (int r = 0; r < deadRabbit.Length; r++) {
						deadRabbit [r].SetActive (true);
					}
					if (PlayerPrefs.GetInt ("SelectLevel") == 1) {
						GameObject.Find ("Alpha").GetComponent<Animation> ().Play ("start & End Eating");
					}
					// Leaves the dead rabbits visible for 3 seconds before gameOver hides them and
					// flags the mission complete.
					Invoke ("gameOver", 3.0f);
				}
			}
		}
	}
	IEnumerator disableChild(Collider g){
		yield return new WaitForSeconds (2.0f);
		g.gameObject.SetActive (false);
		rabit.SetActive (true);
		camFront.SetActive (false);
		camActive=true;
		counter = 0;


	}
}
