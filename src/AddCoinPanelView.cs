/*
 * Panel whose video button hides it and asks the Android activity to run VideoADMainMenu; the
 * close button only hides it.
 */
using UnityEngine;

public class AddCoinPanelView : MonoBehaviour {

	public void VideoBtnClick()
	{
		gameObject.SetActive (false);
		using (AndroidJavaClass UnityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject obj_Activity = UnityPlayer.GetStatic<AndroidJavaObject> ("currentActivity")) {
				obj_Activity.Call ("VideoADMainMenu");
			}
		}

	}

	public void CloseBtnClick()
	{
		gameObject.SetActive (false);
		}

}
