using UnityEngine;

/// <summary>
/// On the object named "Canvas". Holds the level's shared state; static flags keep their values
/// across scene loads, so Start resets them.
/// </summary>
public class GuiController : MonoBehaviour {
	public static bool gameOver;
	public static bool missionComplete;
	public static bool findkutta;
	public static bool isPanelactive;
	public static string strGameOverReason;
	public static int RewordCoin;
	public GameObject giftPanel;

	void Start () {
		gameOver = false;
		missionComplete = false;
		findkutta = false;
		isPanelactive = false;
		strGameOverReason = "";
	}

	void Update () {
		// Starts the intro's handover to the player; the dog is found once it is active.
		ActiveObjects.activewait = true;
		findkutta = GameObject.FindGameObjectWithTag ("Player") != null;
	}
}
