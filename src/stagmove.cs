/*
 * Moves this object back and forth between target1 and target2 at 2 units per second, facing
 * whichever one it is heading for. t2 true with t1 false means it is heading for target2;
 * otherwise it heads for target1.
 */
using UnityEngine;

public class stagmove : MonoBehaviour {

	public GameObject target1,target2;
	public bool t1,t2;
	// Use this for initialization
	void Start () {
		t1 = false;
		t2 = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (!t2) {

			transform.LookAt(target1.transform.position);
			transform.position = Vector3.MoveTowards(transform.position,target1.transform.position,2*Time.deltaTime);
			// MoveTowards stops exactly on the target, so this zero check is reached instead of
			// being overshot.
			if((transform.position-target1.transform.position).magnitude==0){
				t1 = false;
				t2 = true;
			}
			
		} else if (!t1) {
			
			transform.LookAt(target2.transform.position);
			transform.position = Vector3.MoveTowards(transform.position,target2.transform.position,2*Time.deltaTime);
			if((transform.position-target2.transform.position).magnitude==0){
				t1 = true;
				t2 = false;
			}
		}
	}
}
