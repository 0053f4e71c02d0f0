// Replacement for the iTween tweening script, written from its callers here, not iTween's code.
// MoveTo and RotateTo take "x", "y", "z" (the target position or angle on those axes), "speed"
// (units or degrees per second; else "time", 1 s by default), "easetype" (linear) and
// "oncomplete" with "oncompletetarget", sent with SendMessage when the move ends. The tween runs
// as a component on the moved object, advanced by the frame loop, and removes itself when done;
// a new tween of the same kind replaces one still running on that object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	bool rotate;
	Vector3 from, to;
	float duration, elapsed;
	string oncomplete;
	GameObject oncompleteTarget;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, false);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, true);

	static void Launch(GameObject target, Hashtable args, bool rotate)
	{
		foreach (Component running in target.components)
			if (running is iTween other && other.rotate == rotate) Destroy(other);
		iTween tween = target.AddComponent<iTween>();
		tween.rotate = rotate;
		tween.from = rotate ? target.transform.eulerAngles : target.transform.position;
		tween.to = new Vector3(Get(args, "x", tween.from.x), Get(args, "y", tween.from.y), Get(args, "z", tween.from.z));
		if (rotate)
			// The shortest turn to each target angle.
			tween.to = tween.from + new Vector3(Turn(tween.from.x, tween.to.x), Turn(tween.from.y, tween.to.y), Turn(tween.from.z, tween.to.z));
		float distance = Vector3.Distance(tween.from, tween.to);
		tween.duration = args.ContainsKey("speed") ? distance / Get(args, "speed", 1) : Get(args, "time", 1);
		tween.oncomplete = args["oncomplete"] as string;
		tween.oncompleteTarget = args["oncompletetarget"] as GameObject ?? target;
	}

	static float Get(Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	static float Turn(float from, float to)
	{
		float d = (to - from) % 360;
		return d > 180 ? d - 360 : d < -180 ? d + 360 : d;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = duration > 0 ? Math.Min(1, elapsed / duration) : 1;
		Vector3 now = from + (to - from) * t;
		if (rotate) transform.eulerAngles = now; else transform.position = now;
		if (t < 1) return;
		Destroy(this);
		if (oncomplete != null) oncompleteTarget.SendMessage(oncomplete);
	}
}
