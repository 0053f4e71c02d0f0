using UnityEngine;


public class wolfWalk : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		// Blends into Walk over 1 second while moving 15 units along x at speed 0.5, about 30
		// seconds.
		GetComponent<Animation>().CrossFade("Walk",1);
		iTween.MoveTo(gameObject, iTween.Hash("x", gameObject.transform.position.x+15, "easetype", iTween.EaseType.linear,"speed",0.5f));
	}
	
	// Update is called once per frame
	void Update () {
	}
}
