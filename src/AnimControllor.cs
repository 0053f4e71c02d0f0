/*
 * Rescue zone for a survivor. The player must stay in the trigger while counter climbs; once it
 * passes 50, the survivor is marked served, silenced and walks off, and the next survivor appears.
 */
using UnityEngine;

public class AnimControllor : MonoBehaviour {
	public float counter;
	public GameObject nextServivor;
	public GameObject light;
	private Animator anim;

	void OnEnable(){
		counter=0;
	}

	void OnDisable(){
		counter=0;
	}
	void Start () {
		anim = GetComponent<Animator> ();
	}

	void OnTriggerExit(Collider collider){
		if (collider.transform.tag == "Player") {
			counter=0f;
		}
	}

	void OnTriggerStay(Collider collider){
		if(collider.transform.tag=="Player"){
		// Rises 4.5 per second, so passing 50 takes a little over 11 seconds of uninterrupted
		// stay; leaving the trigger resets it.
		counter=counter+4.5f*Time.deltaTime;
		
			if(counter>50){

				transform.gameObject.transform.tag="served";

				gameObject.GetComponent<AudioSource>().enabled=false;

				// With the collider off, no further trigger calls arrive, so this block does not
				// run again while it stays disabled.
				gameObject.GetComponent<BoxCollider>().enabled=false;

				if(light!=null)
				{
					light.SetActive(false);
				}

				anim.SetBool("help", false);
				anim.SetBool ("walk", true);
				
				iTween.MoveTo(gameObject,iTween.Hash("x",(gameObject.transform.position.x-1),"easetype",iTween.EaseType.linear,"speed",2f));


				iTween.RotateTo(gameObject,iTween.Hash("y",180f,"easetype",iTween.EaseType.linear));

				if (nextServivor != null) {
					nextServivor.SetActive (true);

				}
				
			}
		
		}
	}

}
