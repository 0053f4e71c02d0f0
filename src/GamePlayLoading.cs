/*
 * Starts loading, asynchronously, the scene named by LevelSelection_Script.loadedLevelName as soon
 * as it starts.
 */
using UnityEngine;

public class GamePlayLoading : MonoBehaviour
{
    private void Start()
    {
        Application.LoadLevelAsync(LevelSelection_Script.loadedLevelName);
    }
}
