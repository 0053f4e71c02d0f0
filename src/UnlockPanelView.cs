/*
 * Hides the unlock panel and then calls the AndroidPay method on the current Android activity,
 * which it gets from UnityPlayer.currentActivity.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlockPanelView : MonoBehaviour {

    public void OnClickBtn()
    {
        gameObject.SetActive(false);//先关闭界面，再调用购买过程
        // The using blocks dispose both Java references once the call returns.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
               
                jo.Call("AndroidPay"); 
            }
        }
    }

    public void ClosePanel()
    {
        gameObject.SetActive(false);
    }

}
