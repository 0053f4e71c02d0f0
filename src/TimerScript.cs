/*
 * Picks a random time limit for the level, shows the whole seconds since load in a Text, and on
 * reaching the limit shows MissionOver and stops time.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerScript : MonoBehaviour
{
    private int TimeCount;
    public Text ShowTimeText;
    public static int timeover;
    public GameObject MissionOver;

    private void Start()
    {
        // timeScale is global and Update sets it to 0 on time-out, so it is reset to 1 here.
        Time.timeScale = 1f;
        // A num of 0 reaches the final else and gets 90; a num of 3 gives 75.
        int num = Random.Range(0, 5);
        if (num == 1)
            TimerScript.timeover = 60;
        else if (num == 2)
            TimerScript.timeover = 68;
        else if (num == 3)
            TimerScript.timeover = 75;
        else if (num == 4)
            TimerScript.timeover = 80;
        else if (num == 5)
            TimerScript.timeover = 90;
        else
            TimerScript.timeover = 90;
        Debug.Log("ran=" + num);
    }

    private void Update()
    {
        this.TimeCount = (int) Time.timeSinceLevelLoad;
        this.ShowTimeText.text = this.TimeCount.ToString();
        if (this.TimeCount < TimerScript.timeover)
            return;
        Debug.Log("asndsad");
        this.MissionOver.SetActive(true);
        Time.timeScale = 0.0f;
    }
}
