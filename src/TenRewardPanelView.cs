/*
 * Hides the panel, then calls the Java method TenRewardVideoAD on the current Android activity
 * reached through UnityPlayer.currentActivity; the using blocks release both Java references.
 */
using UnityEngine;

public class TenRewardPanelView : MonoBehaviour
{
    public void VideoBtnClick()
    {
        this.gameObject.SetActive(false);
        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                androidJavaObject.Call("TenRewardVideoAD");
            }
        }
    }
}
