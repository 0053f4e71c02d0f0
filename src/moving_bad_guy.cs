using UnityEngine;

public class moving_bad_guy : MonoBehaviour {
	public Transform[] points;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// All moves happen in one frame, so only the last point's position is kept.
		for (int i=0;i<points.Length;i++) {
			gameObject.transform.position= points[i].transform.position;

		}
	}
}
