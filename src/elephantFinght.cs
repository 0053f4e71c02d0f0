/*
 * Walks this elephant toward otherElephant at one unit per second while they are more than 5 units
 * apart. When a collider named ELEPHANT1 enters its trigger, both elephants play TuskComboAttack.
 */
using UnityEngine;

public class elephantFinght : MonoBehaviour {

    public GameObject otherElephant;

    bool isTrigger;

	void Start () {
        isTrigger = false;

	}
	
	// Update is called once per frame
	void Update () {
        float dis = (transform.position - otherElephant.transform.position).magnitude;

        if (dis > 5 && isTrigger == false) { 

            transform.GetComponent<Animation>().Play("walk");

            Vector3 direction = otherElephant.transform.position - transform.position;

            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 3 * Time.deltaTime);

            transform.position += transform.forward * 1 * Time.deltaTime;

        }
       

	}

    void OnTriggerEnter (  Collider col) {

        if (col.transform.name == "ELEPHANT1")
        {
            // isTrigger is never cleared, so after the first contact the walk in Update never
            // resumes.
            isTrigger = true;

            col.transform.GetComponent<Animation>().Play("TuskComboAttack");

            transform.GetComponent<Animation>().Play("TuskComboAttack");



        }





	}


}
