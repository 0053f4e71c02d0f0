/*
 * Hides the video ad panel and calls ShowVideoAD on the current Android activity; the close button
 * only hides the panel, and both handlers print the same message.
 */
using UnityEngine;
using UnityEngine.UI;

public class VideoPanelView : MonoBehaviour {

    public void VideoBtn()
    {
        print("视频广告");
        gameObject.SetActive(false);
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("ShowVideoAD");
            }
        }
    }

    public void CloseBtn()
    {
        print("视频广告");
        gameObject.SetActive(false);
    }

}
