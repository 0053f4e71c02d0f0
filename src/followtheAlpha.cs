/*
 * Each frame, once omega comes within 10 units of point, this moves the Enemy tag from omega to
 * the object named GOAT, disables this object's omegaWalking, and walks this object toward point
 * until it is within 3 units. After that, isAlphaReached keeps it running back to point whenever
 * it is 3 or more units away. It also watches the player's distance: past 20 units msg shows a
 * warning, and past 30 it sets GuiController.gameOver. isActiveMsgPanel is static and outlives a
 * scene, so Start resets it.
 */
using UnityEngine;
using UnityEngine.UI;

public class followtheAlpha : MonoBehaviour {

	private float distance;								//距离
	public GameObject player;
	public GameObject point;
	public GameObject omega;
	public float dis;
	public Text msg;
	public bool isLook;
	public bool isAlphaReached;
	bool isLookat;
	public static bool isActiveMsgPanel;

	// Use this for initialization
	void Start () {
		isActiveMsgPanel = false;
		isLookat = false;
		isLook = false;
		if(!player){
			player = GameObject.FindGameObjectWithTag("Player");
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing latches this check, so the whole block, including the tag swap and
		// GameObject.Find, runs again every frame while omega stays within 10 units.
		distance = (point.transform.position - omega.transform.position).magnitude;
		if(distance< 10.0f ){
			omega.transform.tag = "Untagged";
			GameObject.Find("GOAT").transform.tag = "Enemy";
			isAlphaReached = true;
			isActiveMsgPanel = true;
			if(!GuiController.isPanelactive){
				player.transform.GetComponent<Animation>().Play("Idled");
			}
			// isLookat latches true at 3 units, so this slow approach stops for good even if the
			// two later drift apart.
			if(!isLookat){
				transform.GetComponent<Animation>().Play("Walk");
				var dirtolookat = (point.transform.position - transform.position);
				// Slerp with t = 3*deltaTime turns only part of the way each frame (about 0.05 at
				// 60 fps), so the heading eases round while it moves 1 unit per second along its
				// current facing.
				transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(dirtolookat),3*Time.deltaTime);
				transform.position += transform.forward * 1 * Time.deltaTime;
				GetComponent<omegaWalking>().enabled = false;
			}
			dis = (point.transform.position - transform.position).magnitude;
			if(dis<3.0f){
				transform.GetComponent<Animation>().Play("Idled");
				isLookat = true;
			}
		}
		if(isAlphaReached){
			dis = (point.transform.position - transform.position).magnitude;
			if(!isLook){
			if(player.transform.GetComponent<Animation>().IsPlaying("Attack Jump")){
				transform.GetComponent<Animation>().Play("Attack");
				}
				transform.GetComponent<Animation>().Play("Run");
				var dirtolookat = (point.transform.position - transform.position);
				transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(dirtolookat),3*Time.deltaTime);
				transform.position += transform.forward * 3 * Time.deltaTime;
			}
			// isLook is recomputed every frame, so once this object and point are 3 or more units
			// apart again, the run at 3 units per second resumes.
			if(dis<3.0f){
				transform.GetComponent<Animation>().Play("Idled");
				isLook = true;
			} else {
				isLook = false;
			}
		}
		if(isAlphaReached){
			float playerdis = (player.transform.position - transform.position).magnitude;
			// At 25 units only the warning shows; at 31 units the game-over flag is also set, and
			// the warning stays visible.
			if(playerdis > 20.0f){
				msg.text = "慢一点你的孩子跟不上你";
				msg.gameObject.SetActive(true);
				if(playerdis >30.0f){
					GuiController.gameOver = true;
				}
			} else {
				msg.gameObject.SetActive(false);
			}
		}
		
	}
}
