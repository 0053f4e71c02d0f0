/*
 * Toggles game audio on each Change call by pausing or resuming AudioListener and swapping which
 * of the On and Off objects is shown.
 */
using UnityEngine;

public class Volume : MonoBehaviour {

    public GameObject On;
    public GameObject Off;

    /// <summary>
    /// Counts calls: 1 means muted, and 2 means unmuted and resets the count to 0, so successive
    /// calls alternate.
    /// </summary>
    int i = 0;

    public void Change()
    {
        i++;

        if (i == 1)
        {
            On.SetActive(false);

            Off.SetActive(true);

			AudioListener.pause  = true;
        }

        if (i == 2)
        {
            On.SetActive(true);

            Off.SetActive(false);

            AudioListener.pause = false;

            i = 0;
        }
    }
}
