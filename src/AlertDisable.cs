/*
 * Hides its own object timeToActiveFalse seconds (4 by default) after every enable; Invoke finds
 * disableAlert by its name string.
 */
using UnityEngine;

public class AlertDisable : MonoBehaviour
{
    public float timeToActiveFalse = 4f;

    private void OnEnable()
    {
        this.Invoke("disableAlert", this.timeToActiveFalse);
    }

    private void disableAlert()
    {
        this.gameObject.SetActive(false);
    }
}
