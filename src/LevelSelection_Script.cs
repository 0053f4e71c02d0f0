/*
 * Drives a level select screen: each frame it shows the unlocked button and hides the locked one
 * for every level whose PlayerPrefs flag is set and for the first Admanager.LevelNum levels.
 * Button clicks store the chosen zero-based level in "SelectLevel", set the shared loadedLevelName
 * to "GamePlay", show the loading object and hide this screen. Nothing here locks a level again
 * after Start, since buttons are only ever switched to unlocked.
 */
using UnityEngine;

public class LevelSelection_Script : MonoBehaviour
{
    public GameObject GiftButton;
    public GameObject[] UnLockedButton;
    public GameObject[] LockedButton;
    public GameObject loading;
    public GameObject Menu;
    /// <summary>
    /// Static so GamePlayLoading and Loading can read the scene name after this screen is hidden or
    /// a new scene loads; BtnController sets it.
    /// </summary>
    public static string loadedLevelName;

    private void Start()
    {
        // The gift button is only turned on here, when Admanager's Num string is "0".
        if (Admanager.Instance.Num == "0")
            this.GiftButton.SetActive(true);
        // Unlocked buttons start hidden; LevelHandler and Update turn on the ones that apply in
        // the first frame.
        for (int index = 0; index < this.UnLockedButton.Length; ++index)
            this.UnLockedButton[index].SetActive(false);
    }

    /// <summary>
    /// Runs every frame, so a flag written to PlayerPrefs elsewhere shows on the next frame.
    /// </summary>
    private void Update()
    {
        this.LevelHandler();
        // The arrays need at least Admanager.LevelNum entries; a LevelNum of 3 unlocks buttons 0,
        // 1 and 2.
        for (int index = 0; index < Admanager.LevelNum; ++index)
        {
            this.UnLockedButton[index].SetActive(true);
            this.LockedButton[index].SetActive(false);
        }
    }

    /// <summary>
    /// Key "LevelN" maps to array index N-1; only a value of 1 unlocks, and UnLockedButton and
    /// LockedButton need twelve entries once Level12 is set.
    /// </summary>
    private void LevelHandler()
    {
        // GetInt returns 0 for a missing key, so level 1 is unlocked on a fresh install; any value
        // other than 0 or 1 leaves it locked.
        if (PlayerPrefs.GetInt("Level1") == 0 || PlayerPrefs.GetInt("Level1") == 1)
        {
            this.UnLockedButton[0].SetActive(true);
            this.LockedButton[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level2") == 1)
        {
            this.UnLockedButton[1].SetActive(true);
            this.LockedButton[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level3") == 1)
        {
            this.UnLockedButton[2].SetActive(true);
            this.LockedButton[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level4") == 1)
        {
            this.UnLockedButton[3].SetActive(true);
            this.LockedButton[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level5") == 1)
        {
            this.UnLockedButton[4].SetActive(true);
            this.LockedButton[4].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level6") == 1)
        {
            this.UnLockedButton[5].SetActive(true);
            this.LockedButton[5].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level7") == 1)
        {
            this.UnLockedButton[6].SetActive(true);
            this.LockedButton[6].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level8") == 1)
        {
            this.UnLockedButton[7].SetActive(true);
            this.LockedButton[7].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level9") == 1)
        {
            this.UnLockedButton[8].SetActive(true);
            this.LockedButton[8].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level10") == 1)
        {
            this.UnLockedButton[9].SetActive(true);
            this.LockedButton[9].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level11") == 1)
        {
            this.UnLockedButton[10].SetActive(true);
            this.LockedButton[10].SetActive(false);
        }
        // Same test as the checks above, written as an early return because it is the last one.
        if (PlayerPrefs.GetInt("Level12") != 1)
            return;
        this.UnLockedButton[11].SetActive(true);
        this.LockedButton[11].SetActive(false);
    }

    /// <summary>
    /// Called with a button name; every name, including unknown ones, sets loadedLevelName to
    /// "GamePlay" first.
    /// </summary>
    public void BtnController(string btnName)
    {
        LevelSelection_Script.loadedLevelName = "GamePlay";
        switch (btnName)
        {
            // Back returns to the menu object and puts the object named "MainCamera" at a fixed
            // position and facing.
            case "Back":
                this.Menu.SetActive(true);
                this.gameObject.SetActive(false);
                GameObject.Find("MainCamera").transform.position = new Vector3(3.7f, 18f, 51.6f);
                GameObject.Find("MainCamera").transform.eulerAngles = new Vector3(0.0f, 180f, 0.0f);
                break;
            // Each "LevelSelectionN" stores N-1, so "LevelSelection10" stores 9, then shows the
            // loading object, hides this screen and asks Admanager for a video ad.
            case "LevelSelection1":
                PlayerPrefs.SetInt("SelectLevel", 0);
                this.loading.SetActive(true);
                this.gameObject.SetActive(false);
                Admanager.Instance.ShowVideoADBlack();
                break;
            case "LevelSelection10":
                PlayerPrefs.SetInt("SelectLevel", 9);
                this.loading.SetActive(true);
                this.gameObject.SetActive(false);
                Admanager.Instance.ShowVideoADBlack();
                break;
            case "LevelSelection11":
                PlayerPrefs.SetInt("SelectLevel", 10);
                this.loading.SetActive(true);
                this.gameObject.SetActive(false);
                Admanager.Instance.ShowVideoADBlack();
                break;
            case "LevelSelection12":
                PlayerPrefs.SetInt("SelectLevel", 11);
                this.loading.SetActive(true);
                this.gameObject.SetActive(false);
                Admanager.Instance.ShowVideoADBlack();
                break;
            case "LevelSelection2":
                PlayerPrefs.SetInt("SelectLevel", 1);
                this.loading.SetActive(true);
                this.gameObject.SetActive(false);
                Admanager.Instance.ShowVideoADBlack();
                break;
            case "LevelSelection3":
                PlayerPrefs.SetInt("SelectLevel", 2);
                this.loading.SetActive(true);
                this.gameObject.SetActive(false);
                Admanager.Instance.ShowVideoADBlack();
                break;
            case "LevelSelection4":
                PlayerPrefs.SetInt("SelectLevel", 3);
                this.loading.SetActive(true);
                this.gameObject.SetActive(false);
                Admanager.Instance.ShowVideoADBlack();
                break;
            case "LevelSelection5":
                PlayerPrefs.SetInt("SelectLevel", 4);
                this.loading.SetActive(true);
                this.gameObject.SetActive(false);
                Admanager.Instance.ShowVideoADBlack();
                break;
            case "LevelSelection6":
                PlayerPrefs.SetInt("SelectLevel", 5);
                this.loading.SetActive(true);
                this.gameObject.SetActive(false);
                Admanager.Instance.ShowVideoADBlack();
                break;
            case "LevelSelection7":
                PlayerPrefs.SetInt("SelectLevel", 6);
                this.loading.SetActive(true);
                this.gameObject.SetActive(false);
                Admanager.Instance.ShowVideoADBlack();
                break;
            case "LevelSelection8":
                PlayerPrefs.SetInt("SelectLevel", 7);
                this.loading.SetActive(true);
                this.gameObject.SetActive(false);
                Admanager.Instance.ShowVideoADBlack();
                break;
            case "LevelSelection9":
                PlayerPrefs.SetInt("SelectLevel", 8);
                this.loading.SetActive(true);
                this.gameObject.SetActive(false);
                Admanager.Instance.ShowVideoADBlack();
                break;
        }
        // Rebuilds the key from the stored index: SelectLevel 9 gives "Level10". After Back, the
        // index left from an earlier click, or 0, is logged.
        Debug.Log("Unlocked Level" + (PlayerPrefs.GetInt("SelectLevel") + 1) + "=" + PlayerPrefs.GetInt("Level" + (PlayerPrefs.GetInt("SelectLevel") + 1)));
    }

    /// <summary>
    /// Loads the "Menu" scene by name, then asks Admanager to show an ad.
    /// </summary>
    public void Back()
    {
        Application.LoadLevel("Menu");
        Admanager.Instance.ShowAD();
    }

    private void Level_Locked_UnLocked()
    {
        for (int index = 2; index <= this.UnLockedButton.Length; ++index)
            PlayerPrefs.SetInt("Level" + index, 1);
    }
}
