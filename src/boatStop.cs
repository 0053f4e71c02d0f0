/*
 * Adds 4.5 per second to counter while a Player-tagged collider stays inside this trigger, and
 * resets counter to 0 whenever the object is enabled or disabled.
 */
using UnityEngine;

public class boatStop : MonoBehaviour {

    public float counter;

	// Use this for initialization
	void OnEnable () {
        counter = 0;

    }

    void OnDisable(){
        counter = 0;
    }
	
	void OnTriggerStay (Collider col) {

        if (col.transform.tag == "Player")
        {
            counter = counter + 4.5f * Time.deltaTime;
        }

	}
}
