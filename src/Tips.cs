/*
 * Each frame looks up the child named TipsPanel and publishes it in the static TipsPanel.
 */
using UnityEngine;

public class Tips : MonoBehaviour
{
    public static GameObject TipsPanel;

    private void Start()
    {
    }

    private void Update()
    {
        Tips.TipsPanel = this.transform.Find("TipsPanel").gameObject;
    }
}
