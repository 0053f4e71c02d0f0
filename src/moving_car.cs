/*
 * Runs a barrier sequence for cars with iTween along the axis named by axis; each car first moves
 * 15 units in Start. While car1 or car2 stays in b_cube, b_cube's SniffingCar is enabled. Once its
 * counter passes 30, the b_move barriers rotate up, and the car waits 2 seconds, drives 150 units
 * away, and is then deactivated. Reaching d_cube lowers the barrier and moves the following cars
 * forward 15 units. game holds the car last passed to driveAway, and destroyCar deactivates it
 * when iTween's oncomplete fires.
 */
using UnityEngine;
using System;
using System.Collections;

public class moving_car : MonoBehaviour {
	public String axis;
	public String b_axis;
	public float angle;
	public bool isCar1_Passed;
	public bool isCar2_Passed;
	private bool playOnce1;
	private bool playOnce2;
	private GameObject game;

	void OnTriggerStay(Collider collision)
	{
		// OnTriggerStay fires on every physics step while the colliders overlap, so the counter is
		// polled, and isCar1_Passed and isCar2_Passed keep the pass-through from running more than
		// once per car.
		if (collision.gameObject.name.Equals("b_cube")) {
			Debug.Log ("enter in collision");
			if (gameObject.name.Equals ("car1")) {
				if (collision.gameObject.GetComponent<SniffingCar>())
				{
					collision.gameObject.GetComponent<SniffingCar>().enabled=true;
				}
				// This needs b_cube to carry a SniffingCar. Afterwards, counter and isAudioPlaying
				// are reset and the component is disabled, ready for the next car.
				if(collision.gameObject.GetComponent<SniffingCar>().counter>30.0f && !isCar1_Passed){
					Debug.Log(collision.gameObject.GetComponent<SniffingCar>().counter);
						isCar1_Passed = true;
					// The barrier starts rising at once, while driveAway holds the car for its
					// 2-second wait.
					berrierMoveUP(b_axis,angle);
					StartCoroutine(driveAway(GameObject.Find("car1")));
					collision.gameObject.GetComponent<SniffingCar>().counter = 0;
					collision.gameObject.GetComponent<SniffingCar>().isAudioPlaying = false;
					collision.gameObject.GetComponent<SniffingCar>().enabled = false;
				}
			}
			if (gameObject.name.Equals ("car2")) {
				if (collision.gameObject.GetComponent<SniffingCar>())
				{
					collision.gameObject.GetComponent<SniffingCar>().enabled=true;
				}
				if(collision.gameObject.GetComponent<SniffingCar>().counter>30.0f && !isCar2_Passed){
					isCar2_Passed = true;
					berrierMoveUP(b_axis,angle);
					StartCoroutine(driveAway(GameObject.Find("car2")));
					collision.gameObject.GetComponent<SniffingCar>().isAudioPlaying = false;
					collision.gameObject.GetComponent<SniffingCar>().counter = 0;
					collision.gameObject.GetComponent<SniffingCar>().enabled = false;


				

				}

			}
		}
		if(collision.gameObject.name.Equals("d_cube")){
			// playOnce1 makes car1's d_cube step run once: it lowers the barrier and moves car2
			// and car3 15 units forward each.
			if(gameObject.name.Equals("car1") && !playOnce1){
				playOnce1 = true;
				berrierMoveDown(b_axis);
				StartCoroutine(moveForward(GameObject.Find("car2")));
				StartCoroutine(moveForward(GameObject.Find("car3")));
			}
			if(gameObject.name.Equals("car2")){
				if(!playOnce2){
					playOnce2 = true;
					berrierMoveDown(b_axis);
					StartCoroutine(moveForward(GameObject.Find("car3")));
					StartCoroutine(driveAway(GameObject.Find("car2")));
				}
				// Once b_cube is gone, no car can enter the sniffing branch above again.
				Destroy(GameObject.Find("b_cube"));
			}
		}
	}
	/// <summary>
	/// Rotates every b_move object back to 0 on the single axis named by bx; any string other than
	/// x, y or z does nothing.
	/// </summary>
	void berrierMoveDown(String bx){
		GameObject[] gameObjects = GameObject.FindGameObjectsWithTag ("b_move");
		switch (bx) {
		case "x":
			for (int i=0; i<gameObjects.Length; i++) {
				iTween.RotateTo(gameObjects[i],iTween.Hash("x",0.0f,"easetype", iTween.EaseType.linear));
			}
			break;
		case "y":
			for (int i=0; i<gameObjects.Length; i++) {
				iTween.RotateTo(gameObjects[i],iTween.Hash("y",0.0f,"easetype", iTween.EaseType.linear));
			}
			break;
		case "z":
			for (int i=0; i<gameObjects.Length; i++) {
				iTween.RotateTo(gameObjects[i],iTween.Hash("z",0.0f,"easetype", iTween.EaseType.linear));
			}
			break;
		}
	}

	/// <summary>
	/// Same as berrierMoveDown, but to angle a; for example, bx "y" with a = 90 turns each b_move
	/// to y = 90 with linear easing.
	/// </summary>
	void berrierMoveUP(String bx,float a){
		GameObject[] gameObjects = GameObject.FindGameObjectsWithTag ("b_move");
		switch (bx) {
		case "x":
			for (int i=0; i<gameObjects.Length; i++) {
				iTween.RotateTo(gameObjects[i],iTween.Hash("x",a,"easetype", iTween.EaseType.linear));
			}
			break;
		case "y":
			for (int i=0; i<gameObjects.Length; i++) {
				iTween.RotateTo(gameObjects[i],iTween.Hash("y",a,"easetype", iTween.EaseType.linear));
			}
			break;
		case "z":
			for (int i=0; i<gameObjects.Length; i++) {
				iTween.RotateTo(gameObjects[i],iTween.Hash("z",a,"easetype", iTween.EaseType.linear));
			}
			break;
		}
	}

	/// <summary>
	/// The target is an offset from the current position, so with axis "z" and z = 5 the car glides
	/// to z = 20. Any axis value other than x, y or z leaves the car still.
	/// </summary>
	void Start () {
			switch(axis){
			case "x":
				iTween.MoveTo(gameObject, iTween.Hash("x", gameObject.transform.position.x+15, "easetype", iTween.EaseType.linear));
				break;
			case "y":
				iTween.MoveTo(gameObject, iTween.Hash("y", gameObject.transform.position.y+15, "easetype", iTween.EaseType.linear));
				break;
			case "z":
				iTween.MoveTo(gameObject, iTween.Hash("z", gameObject.transform.position.z+15, "easetype", iTween.EaseType.linear));
				break;
			}
		// GameObject.Find is called without a null check, so an object named Model_Badguy must
		// exist in the scene.
		if(GameObject.Find("Model_Badguy").GetComponent<EnemyAI>()){
			GameObject.Find("Model_Badguy").GetComponent<EnemyAI>().enabled=false;
		}
	}

	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// After 2 seconds, records g1 in game for destroyCar and sends it 150 units along axis at
	/// speed 10. oncompletetarget points the callback at this object, where destroyCar is defined.
	/// </summary>
	IEnumerator driveAway(GameObject g1){
		Debug.Log ("ienumerator");
			yield return new WaitForSeconds(2);
			// game holds one car only, so destroyCar deactivates whichever car was recorded last.
			setObject (g1);
			switch(axis){
			case "x":
				iTween.MoveTo(g1, iTween.Hash("x", g1.transform.position.x+150,"speed",10.0f,"oncomplete", "destroyCar", "oncompletetarget", this.gameObject, "easetype", iTween.EaseType.linear));
				Debug.Log ("ienumerator x");
				break;
			case "y":
				iTween.MoveTo(g1, iTween.Hash("y", g1.transform.position.y+150,"speed",10.0f,"oncomplete", "destroyCar", "oncompletetarget", this.gameObject, "easetype", iTween.EaseType.linear));
				Debug.Log ("ienumerator y");
				break;
			case "z":
				iTween.MoveTo(g1, iTween.Hash("z", g1.transform.position.z+150,"speed",10.0f,"oncomplete", "destroyCar", "oncompletetarget", this.gameObject, "easetype", iTween.EaseType.linear));
				Debug.Log ("ienumerator z");
				break;
			}

	}
	/// <summary>
	/// All the work happens before the first yield; the 4-second wait at the end holds back no
	/// caller, since none waits on this coroutine.
	/// </summary>
	IEnumerator moveForward(GameObject g1){
		switch(axis){
		case "x":
			iTween.MoveTo(g1, iTween.Hash("x", g1.transform.position.x+15, "easetype", iTween.EaseType.linear));
			Debug.Log ("ienumerator x");
			break;
		case "y":
			iTween.MoveTo(g1, iTween.Hash("y",g1.transform.position.y+15, "easetype", iTween.EaseType.linear));
			Debug.Log ("ienumerator y");
			break;
		case "z":
			iTween.MoveTo(g1, iTween.Hash("z",g1.transform.position.z+15, "easetype", iTween.EaseType.linear));
			Debug.Log ("ienumerator z");
			break;
		}


		yield return new WaitForSeconds (4);
	}
	void setObject(GameObject g){
		game = g;
	}

	GameObject getObject(){
		return game;
	}

	void destroyCar(){
		getObject ().SetActive (false);
	}

	void Awake()
	{
		
	}
	 /// <summary>
	 /// Leaving b_cube disables its SniffingCar until a later stay enables it again.
	 /// </summary>
	 void OnTriggerExit(Collider collision)
	{
		
		if (collision.gameObject.name.Equals ("b_cube")) {
			Debug.Log ("enter in Exit");
			if (gameObject.name.Equals ("car1")) {
				if (collision.gameObject.GetComponent<SniffingCar>())
				{
					collision.gameObject.GetComponent<SniffingCar>().enabled=false;
				}
			}
			if (gameObject.name.Equals ("car2")) {
				if (collision.gameObject.GetComponent<SniffingCar>())
				{
					collision.gameObject.GetComponent<SniffingCar>().enabled=false;
				}
			}
		}
	}
		 
}
