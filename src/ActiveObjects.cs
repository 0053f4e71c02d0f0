/*
 * Sets up the level chosen by the saved "SelectLevel" index. Start shows only that level's root in
 * startScene, sets the bomb countdown in BombDisposeTimer, and places the player and an intro
 * camera at that level's markers with the player hidden. Other code sets the static activewait
 * flag; Update then starts wait1 once. After delayTime, wait1 swaps the intro camera for the
 * player and the gameplay object. playerPos and initCamPos must both hold an entry at the selected
 * index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ActiveObjects : MonoBehaviour
{
    public float delayTime;
    public GameObject[]startScene;
    public GameObject[] playerPos;
    public GameObject[] initCamPos;
    public GameObject initialCamera;
    public GameObject gamePlay;
    public GameObject player;
    bool toggle;
    /// <summary>
    /// Static, so it keeps its value across scene loads; Start clears it so a new level waits for a
    /// fresh signal.
    /// </summary>
    public static bool activewait = false;
    /// <summary>
    /// Keeps Update from starting wait1 more than once in this component's lifetime.
    /// </summary>
    bool once;


    void Start()
    {


        SceneActivation();
        initialCamera.SetActive(true);
        player.SetActive(false);
        activewait = false;
        // PlayerPrefs.GetInt yields 0 when the key is missing, so an unset selection uses the
        // first marker of each array.
        player.transform.position = playerPos[PlayerPrefs.GetInt("SelectLevel")].transform.position;
        player.transform.localRotation = playerPos[PlayerPrefs.GetInt("SelectLevel")].transform.localRotation;
        initialCamera.transform.position = initCamPos[PlayerPrefs.GetInt("SelectLevel")].transform.position;
        initialCamera.transform.localRotation = initCamPos[PlayerPrefs.GetInt("SelectLevel")].transform.localRotation;
        Debug.Log(playerPos[PlayerPrefs.GetInt("SelectLevel")].transform.name);

    }

    /// <summary>
    /// Each call flips toggle. The first call moves the player back to its marker and the camera to
    /// the third initCamPos entry; the next call returns the camera to the level's own marker.
    /// </summary>
    void Toggle()
    {
        toggle = !toggle;
        if (toggle)
        {
            player.transform.position = playerPos[PlayerPrefs.GetInt("SelectLevel")].transform.position;
            player.transform.localRotation = playerPos[PlayerPrefs.GetInt("SelectLevel")].transform.localRotation;
            initialCamera.transform.position = initCamPos[2].transform.position;
            initialCamera.transform.localRotation = initCamPos[2].transform.localRotation;
        }
        else
        {
            initialCamera.transform.position = initCamPos[PlayerPrefs.GetInt("SelectLevel")].transform.position;
            initialCamera.transform.localRotation = initCamPos[PlayerPrefs.GetInt("SelectLevel")].transform.localRotation;
        }
    }
    void Update()
    {


        if (activewait)
        {
            if (!once)
            {
                once = true;
                StartCoroutine("wait1");
            }
        }
    }
    void SceneActivation()
    {
        // Index i doubles as the level number, so the root at the selected index is shown and
        // every other root is hidden.
        for (int i = 0; i < startScene.Length; i++)
        {
            if (i == PlayerPrefs.GetInt("SelectLevel"))
            {
                startScene[i].SetActive(true);
                // Seconds given to the bomb countdown for this level, e.g. level 1 gets 130; a
                // selection above 11 leaves the previous value in place.
                if (i == 0)
                {
                    BombDisposeTimer.activationTime = 35;
                }
                if (i == 1)
                {
                    BombDisposeTimer.activationTime = 130;
                }
                if (i == 2)
                {
                    BombDisposeTimer.activationTime = 50;
                }
                if (i == 3)
                {
                    BombDisposeTimer.activationTime = 60;
                }
                if (i == 4)
                {
                    BombDisposeTimer.activationTime = 50;
                }
                if (i == 5)
                {
                    BombDisposeTimer.activationTime = 60;
                }
                if (i == 6)
                {
                    BombDisposeTimer.activationTime = 75;
                }
                if (i == 7)
                {
                    BombDisposeTimer.activationTime = 90;
                }
                if (i == 8)
                {
                    BombDisposeTimer.activationTime = 50;
                }
                if (i == 9)
                {
                    BombDisposeTimer.activationTime = 100;
                }
                if (i == 10)
                {
                    BombDisposeTimer.activationTime = 100;
                }
                if (i == 11)
                {
                    BombDisposeTimer.activationTime = 100;
                }

            }
            else
            {
                startScene[i].SetActive(false);
            }
        }
    }
    IEnumerator wait1()
    {
        // Waits delayTime seconds of scaled time, counted from the frame activewait was first seen
        // true.
        yield return new WaitForSeconds(delayTime);

        initialCamera.SetActive(false);
        player.SetActive(true);
        gamePlay.SetActive(true);
    }
}
