using UnityEngine;

public class runOmega : MonoBehaviour {


	public GameObject dpoint;
	float distance;

	/// <summary>
	/// Static; a Player entering the omega's trigger starts the run, and reaching dpoint clears it.
	/// </summary>
	public static bool isRun;
	public GameObject [] Children;
	private float speed = 5.0F;

	// Use this for initialization
	void Start () {
		isRun = false;
	}
	
	void OnTriggerEnter(Collider c){
		if(c.transform.tag == "Player"){
			isRun = true;
		}
	}

	// Update is called once per frame
	void Update () {

		if (isRun) {
			transform.GetComponent<Animation>().Play("Run");
			var dirtolookat =(dpoint.transform.position-transform.position);
			transform.rotation  = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(dirtolookat),3*Time.deltaTime);
			transform.position += transform.forward * speed * Time.deltaTime;
			distance = (transform.position - dpoint.transform.position).magnitude;
			// Stops within 2 units; at speed 5 a frame never skips past that range.
			if(distance <2.0f){
				isRun = false;
				transform.GetComponent<Animation>().Play("Idled");
			}

		}
	}
}
