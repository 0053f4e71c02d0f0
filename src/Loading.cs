/*
 * Starts an async load of LevelSelection_Script.loadedLevelName each time this object is enabled.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
    private void OnEnable()
    {
        Application.LoadLevelAsync(LevelSelection_Script.loadedLevelName);
    }
}
