/*
 * Confirms or cancels a purchase from a popup. Showing the popup displays BIKECost, and the Yes
 * and No buttons both return to dogSelection; Yes also records the purchase in PlayerPrefs. The
 * item bought is the one in the static PlayerSelection_Script.BIKEIndex.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class buyPopUP : MonoBehaviour
{
    public GameObject dogSelection;
    public Text dogPriceText;

    public static int BIKECost;

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Shows the price that PlayerSelection_Script set in BIKECost before opening this popup.
    /// </summary>
    void OnEnable()
    {
        dogPriceText.text = "价值: " + BIKECost + " 金币";
    }

    /// <summary>
    /// btnName comes from the button; any name other than Yes or No does nothing and leaves the
    /// popup open.
    /// </summary>
    public void BtnController(string btnName)
    {
        switch (btnName)
        {
            case "Yes":

                // Marks the item as bought under a key such as isBIKE2Purchased, then subtracts a
                // fixed price for the index: 3000 for 1, 5000 for 2, 10000 for 3 and nothing for
                // any other index. For example, index 2 with 8000 coins leaves 3000.
                PlayerPrefs.SetInt("isBIKE" + PlayerSelection_Script.BIKEIndex + "Purchased", 1);

                if (PlayerSelection_Script.BIKEIndex == 1)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 3000);
                }

                if (PlayerSelection_Script.BIKEIndex == 2)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 5000);
                }

                if (PlayerSelection_Script.BIKEIndex == 3)
                {
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 10000);
                }

                Debug.Log("Yes :" + PlayerSelection_Script.BIKEIndex);
                dogSelection.SetActive(true);

                this.gameObject.SetActive(false);

                break;

            case "No":
                dogSelection.SetActive(true);
                this.gameObject.SetActive(false);

                break;
            default:
                break;
        }
    }
}
