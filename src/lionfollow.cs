/*
 * When the Player first enters this trigger, hides the controls and jump button, idles the player
 * and opens ConPanel. A coroutine then shows the four ConDialog entries one at a time, 2 seconds
 * each, then sets the static isFollow, restores the controls and moves the Enemy tag from Lion to
 * ELEPHANT1.
 */
using UnityEngine;
using System.Collections;

public class lionfollow : MonoBehaviour {
	public GameObject Player,Lion;
	private float distance;
	public static bool isFollow,alreadyFollow;
	bool isTrigger;
	public GameObject control,jumpBtn,ConPanel;
	public GameObject[] ConDialog;

	// Use this for initialization
	void Start () {		
		isFollow = false;
		alreadyFollow = false;
		isTrigger = true;
		if(!Player){
			Player = GameObject.FindGameObjectWithTag("Player");
		}
	
	}

	void followWolf(){

	}
	
	// Update is called once per frame
	void Update () {
	}

	IEnumerator showMsg(){
		int i=0;
		while(i<4){
			// Only indices 0 to 3 are used, so ConDialog needs at least four entries.
			for(int j=0;j<4;j++){
				if(j!=i){
					ConDialog[j].SetActive(false);
				}
			}
					ConDialog[i].SetActive(true);
					i++;
					yield return new WaitForSeconds(2);
				}
		if(i==4){
			isFollow = true;
			ConPanel.SetActive(false);
			jumpBtn.SetActive(true);
			control.SetActive(true);
			Lion.transform.tag = "Untagged";
			GameObject.Find("ELEPHANT1").transform.tag = "Enemy";
		}
		}
		

	void OnTriggerEnter(Collider col){
		Debug.Log("col " + col.transform.tag);
		if(col.transform.tag == "Player" && isTrigger && !alreadyFollow){
			jumpBtn.SetActive(false);
			control.SetActive(false);
			Player.transform.GetComponent<Animation>().Play("Idled");
			alreadyFollow = true;
			ConPanel.SetActive(true);
			StartCoroutine("showMsg");
			isTrigger = false;

		}
	}
}
