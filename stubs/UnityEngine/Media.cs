// Stand-in of the Unity engine, not Unity's code: rendering, GUI, animation and sound keep plain
// state that the scripts and the host can read; nothing is drawn or played.
namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		Material shared;
		public Material material => shared ?? (shared = new Material());
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static void DrawTexture(Rect position, Texture image) { }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) => GUI.matrix = new Matrix4x4 { angle = GUI.matrix.angle + angle, pivot = pivotPoint };
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}

	/// <summary>Play and CrossFade make the clip the playing one; clips have no length and play until replaced or stopped.</summary>
	public class Animation : Behaviour
	{
		string playing;
		public void Play(string animation) => playing = animation;
		public void CrossFade(string animation, float fadeLength) => playing = animation;
		public bool IsPlaying(string name) => playing == name;
		public void Stop() => playing = null;
	}

	public class Animator : Behaviour
	{
		readonly System.Collections.Generic.Dictionary<string, bool> bools = new System.Collections.Generic.Dictionary<string, bool>();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
	}

	public class AudioClip : Object { }

	/// <summary>clip holds the last clip played, PlayOneShot's too.</summary>
	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void PlayOneShot(AudioClip clip) { this.clip = clip; isPlaying = true; }
		public void Stop() => isPlaying = false;
	}

	public static class AudioListener
	{
		public static bool pause;
	}
}
