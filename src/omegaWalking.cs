/*
 * Walks this object around four targets in a loop, 1 to 4 and back to 1. Each frame it steers
 * toward the current target and steps forward at speed. A target counts as reached within 1 unit.
 * Because the four checks are separate ifs, a leg that ends can hand over to the next leg in the
 * same frame, except the wrap from 4 to 1, which waits a frame.
 */
using UnityEngine;

public class omegaWalking : MonoBehaviour {
	public GameObject target1,target2,target3,target4;
	int number;
	private float distance;
	public float speed;
	// Use this for initialization
	void Start () {
		// A speed left at 0 in the inspector falls back to 3 units per second.
		if (speed == 0) {
			speed = 3;		
		}
		number = 1;
		distance = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(number == 1){
			distance = (target1.transform.position - transform.position).magnitude;
			if(distance>=1.0f){
				var dirtolookat =(target1.transform.position-transform.position);
				// The step follows the current facing rather than pointing straight at the target,
				// so the path curves while Slerp turns the heading.
				transform.rotation  = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(dirtolookat),3*Time.deltaTime);
				transform.position += transform.forward * speed * Time.deltaTime;
			}
			else 
				number = 2;
		}
		if(number == 2){
			distance = (target2.transform.position - transform.position).magnitude;
			if(distance>=1.0f){
				var dirtolookat =(target2.transform.position-transform.position);
				transform.rotation  = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(dirtolookat),3*Time.deltaTime);
				transform.position += transform.forward * speed * Time.deltaTime;
			}
			else 
				number = 3;
		}
		if(number == 3){
			distance = (target3.transform.position - transform.position).magnitude;
			if(distance>=1.0f){
				var dirtolookat =(target3.transform.position-transform.position);
				transform.rotation  = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(dirtolookat),3*Time.deltaTime);
				transform.position += transform.forward * speed * Time.deltaTime;
			}
			else 
				number = 4;
		}
		if(number == 4){
			distance = (target4.transform.position - transform.position).magnitude;
			if(distance>=1.0f){
				var dirtolookat =(target4.transform.position-transform.position);
				transform.rotation  = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(dirtolookat),3*Time.deltaTime);
				transform.position += transform.forward * speed * Time.deltaTime;
			}
			else 
				number = 1;
		}
	}
}
