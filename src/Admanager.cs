/*
 * Bridges the game and the Android host activity. Ad and video requests are forwarded as Java
 * calls on the current Unity activity. Public callback methods change game state in response, such
 * as unlocking levels, extending the timer, doubling a reward or adding coins. The first instance
 * to wake becomes the static Instance. Start looks up the GuiController on the object named
 * "Canvas", which ShowGiftPanel needs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Admanager : MonoBehaviour
{
    public static Admanager Instance = null;
    public GameObject VideoPanel, VideoPanelBlack;
    PlayerSelection_Script ps;

    public GuiController gct;
    public static int LevelNum;

    public string Num;
    void Awake()
    {
        // 如果没有被实例化  
        if (Instance == null)
        {

            // 实例化本身  
            Instance = this;
        }
    }
    /// <summary>
    /// Stores the incoming string unchanged in Num.
    /// </summary>
    public void GetNum_CallBack(string str)
    {
        Num = str;

    }

    void Start()
    {
        gct = GameObject.Find("Canvas").GetComponent<GuiController>();
    }
    // Update is called once per frame
    void Update()
    {

    }
    public void ShowAD()
    {
        print("多广告");
        // Resolves the running Android activity through UnityPlayer.currentActivity and calls its
        // Java method ShowAD; the using blocks release both Java references afterward, and this
        // works only in an Android player.
        using (AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject obj_Activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                obj_Activity.Call("ShowAD");
            }
        }
    }
    public void ShowVideoAD()
    {
        print("视频广告");
        using (AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject obj_Activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                obj_Activity.Call("ShowVideoAD");
            }
        }
    }
    public void WolfVideoAD()
    {
        print("视频广告");
        using (AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject obj_Activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                obj_Activity.Call("WolfVideoAD");
            }
        }
    }
    public void ShowPauseAD()
    {
        print("少广告");
        using (AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject obj_Activity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                obj_Activity.Call("ShowPauseAD");
            }
        }
    }

    public void AndroidPay_CallBack()
    {
        print("解锁后");
        LevelNum = 12;
        // Writes 1 under keys "Level1" through "Level12", twelve keys in all.
        for (int i = 1; i <= LevelNum; i++)
        {
            PlayerPrefs.SetInt("Level" + i, 1);
        }
    }
    public void ShowVideoPanel(string str)
    {
        // "0" opens VideoPanel and "2" opens VideoPanelBlack, each only if not already active; any
        // other string does nothing.
        if (str == "0" && !VideoPanel.activeInHierarchy)
        {
            VideoPanel.SetActive(true);
        }
        if (str == "2" && !VideoPanelBlack.activeInHierarchy)
        {
            VideoPanelBlack.SetActive(true);
        }
    }
    public void JumpMianScene()
    {//跳菜单   
        // Loads the scene at build index 1.
        SceneManager.LoadScene(1);
    }
    public void ShowGiftPanel()
    {
        gct.giftPanel.SetActive(true);
    }

    public void ShowTipsPanel()
    {
        Tips.TipsPanel.SetActive(true);
    }
    public void ShowVideoADBlack()
    {
    }
    public void AddTimeVideoAD_CallBack()
    {
        // Adds 100000 to the shared TimerScript.timeover value.
        TimerScript.timeover += 100000;
    }
    public void TenRewardVideoAD_CallBack()
    {
        GuiController.RewordCoin *= 2;
    }

    public void MenuAddCoin()
    {
        // A missing "TotalCoins" key reads as 0, so the first call stores 500.
        PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + 500);
    }
}
