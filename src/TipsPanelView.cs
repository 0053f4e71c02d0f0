/*
 * Deactivates its own object whenever OnClick is called.
 */
using UnityEngine;

public class TipsPanelView : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }

    public void OnClick()
    {
        this.gameObject.SetActive(false);
    }
}
