using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty world, empty PlayerPrefs and the scripts' statics as a fresh
/// start of the game has them, and lays out the objects that a scene file would hold.
/// </summary>
public abstract class World
{
	protected World()
	{
		Host.Reset();
		PlayerPrefs.DeleteAll();
		Admanager.LevelNum = 0;
		PlayerSelection_Script.Z = PlayerSelection_Script.BIKEIndex = 0;
		JoystickEvent.joyStickPressed = false;
		LevelSelection_Script.loadedLevelName = null;
		GuiController.gameOver = GuiController.missionComplete = false;
	}

	protected static GameObject Obj(string name, bool active = true, string tag = "Untagged", float x = 0, float z = 0)
	{
		var o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, 0, z);
		o.SetActive(active);
		return o;
	}

	protected static T Add<T>(string name, bool active = true) where T : Component => Obj(name, active).AddComponent<T>();

	protected static GameObject[] Many(string name, int count = 12) => Enumerable.Range(0, count).Select(i => Obj(name + (i + 1), x: i)).ToArray();

	protected static void Run(float seconds) => Host.Run(seconds);

	/// <summary>Runs frames, sending the trigger message each frame, as the physics engine would during a stay.</summary>
	protected static void Stay(GameObject receiver, Component other, float seconds, System.Func<bool> until = null)
	{
		for (float t = 0; t < seconds && (until == null || !until()); t += 0.05f)
		{
			receiver.SendMessage("OnTriggerStay", other);
			Host.Frame(0.05f);
		}
	}
}
