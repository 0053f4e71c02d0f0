/*
 * Makes this object chase Omega at 3 units per second, turning gradually toward it, once
 * runOmega.isRun becomes true.
 */
using UnityEngine;

public class followOmega : MonoBehaviour {

    public GameObject Omega;
    bool isChildRun;

	void Start () {

        isChildRun = false;
	}
	
	// Update is called once per frame
	void Update () {

        // The flag latches, so following continues even if isRun later turns false; omegaWalking
        // is disabled on each frame so that it stops moving the object.
        if (runOmega.isRun)
            isChildRun = true;

        if (isChildRun)
        {
            transform.GetComponent<omegaWalking>().enabled = false;

            Vector3 direction = Omega.transform.position - transform.position;

            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), 3 * Time.deltaTime);

            transform.position += transform.forward * 3 * Time.deltaTime;
            
            
        }


	}
}
