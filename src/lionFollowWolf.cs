using UnityEngine;

/// <summary>
/// The lion follows the player while lionfollow.isFollow is set, then heads for elephant1 and ends
/// the mission there.
/// </summary>
public class lionFollowWolf : MonoBehaviour {
	private float distance,dist;
	bool isMoveToElephant,isLionReached;
	public GameObject Player,elephant1,elephant,cam;
	public AudioClip audio;

	// Use this for initialization
	void Start () {
		transform.GetComponent<Animation>().Play("roar");
		isLionReached = true;
		isMoveToElephant = true;

	}
	
	// Update is called once per frame
	void Update () {
		dist = (transform.position-elephant1.transform.position).magnitude;
		distance = (transform.position - Player.transform.position).magnitude;
		// Within 10 units it faces the player, walks until 3 units away and idles closer in; this
		// stops once the elephant leg begins.
		if(distance <10.0f && isMoveToElephant){
			var dirtolookat = (Player.transform.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(dirtolookat),3*Time.deltaTime);
			if(lionfollow.isFollow && distance>3.0f){
				transform.GetComponent<Animation>().Play("walk");
				transform.GetComponent<AudioSource>().Stop();
				transform.position += transform.forward * 3 * Time.deltaTime;
			} else if(distance<=3.0f) {
				transform.GetComponent<Animation>().Play("Idled");
			
			}
		}
		// Beyond 10 units it runs at 10 units per second, so it catches up faster than it walks;
		// this too stops once the elephant leg begins.
		if(distance>= 10.0f && lionfollow.isFollow && isMoveToElephant){
				transform.GetComponent<Animation>().Play("Run");
				var dirtolookat = (Player.transform.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(dirtolookat),3*Time.deltaTime);
				transform.position += transform.forward * 10 * Time.deltaTime;
		}
		// Within 15 units of elephant1 the lion turns to it and enables cam until it arrives; it
		// moves forward until within 10 units.
		if(dist<15.0f){
			isMoveToElephant = false;
			cam.SetActive(isLionReached);
			if(isLionReached){
				transform.GetComponent<Animation>().Play("walk");
			}
			var dirtolookat = (elephant1.transform.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(dirtolookat),3*Time.deltaTime);
		
			if(dist<10.0f){
				// isLionReached makes the roar, sound, camera switch and mission-complete happen
				// once.
				if(isLionReached){
					isLionReached = false;
					transform.GetComponent<Animation>().Play("roar");
					transform.GetComponent<AudioSource>().PlayOneShot(audio);
					cam.SetActive(false);
					elephant.GetComponent<Animation>().Play("idleEat");
					elephant1.GetComponent<Animation>().Play("idleEat");
					elephant.transform.GetComponent<AudioSource>().Stop();
					elephant1.transform.GetComponent<AudioSource>().Stop();
					GuiController.missionComplete = true;
				
				}

			}
			else {
				transform.position += transform.forward * 3 * Time.deltaTime;
			}
		
		}
		Debug.Log ("distance" + dist);
	
	}
}
