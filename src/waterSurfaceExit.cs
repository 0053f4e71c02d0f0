/*
 * Shows every object in water when a collider tagged Player enters this trigger and hides them all
 * when it leaves, so the set follows the player being inside the volume.
 */
using UnityEngine;

public class waterSurfaceExit : MonoBehaviour
{
	public GameObject []water;
	void OnTriggerExit(Collider collider)
	{
		Debug.Log("on trigger Exit");
		if (collider.tag == "Player")
		{
			Debug.Log("player exit from collider");
			for(int i =0;i<water.Length;i++)
			{
				water[i].SetActive(false);
			}
		}
	}

	void OnTriggerEnter(Collider collider)
	{
		if(collider.tag == "Player")
		{
			Debug.Log("on trigger Enterasd");
			for(int i =0;i<water.Length;i++)
			{
				water[i].SetActive(true);
			}
		}
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
