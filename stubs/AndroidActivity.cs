// Stand-in of the Android activity that hosts the game, not Android's code: it records the
// methods the scripts call (ads, the store) and answers nothing. No ad plays and the store never
// pays, so no call sends anything back to the game.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class AndroidActivity
	{
		/// <summary>The activity methods called, in order, for the host and tests to read.</summary>
		public static readonly List<string> Calls = new List<string>();
	}

	public class AndroidJavaObject : IDisposable
	{
		public void Call(string methodName, params object[] args)
		{
			Console.WriteLine("[Android] " + methodName);
			AndroidActivity.Calls.Add(methodName);
		}

		public void Dispose() { }
	}

	/// <summary>"com.unity3d.player.UnityPlayer": its static "currentActivity" is the activity stand-in.</summary>
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
		public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject();
	}
}
