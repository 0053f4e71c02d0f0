using UnityEngine;

public class moving_bad_guy : MonoBehaviour {
	public Transform[] points;
	int current;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Walks to the current point at 2 units per second, then on to the next, and back to the
		// first after the last.
		if (current<points.Length) {
			gameObject.transform.position= Vector3.MoveTowards(gameObject.transform.position,points[current].transform.position,2*Time.deltaTime);
			if (gameObject.transform.position==points[current].transform.position) {
				current = (current+1)%points.Length;
			}
		}
	}
}
