// Stand-in of the Unity engine, not Unity's code: the object model the game's scripts call
// (objects, components, MonoBehaviour messages, coroutines, invokes), run by World's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		/// <summary>Takes the object out of the world at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj) World.destroyQueue.Add(obj);
		}

		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
		public static bool operator ==(Object a, Object b) => (!a && !b) || (a && b && ReferenceEquals(a, b));
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => other is Object o ? this == o : other == null && !this;
		public override int GetHashCode() => base.GetHashCode();
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			Attach(new Transform());
			World.objects.Add(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (value == active) return;
			active = value;
			World.Refresh(this);
		}

		/// <summary>Its messages start with the next frame, or when the object is activated.</summary>
		public T AddComponent<T>() where T : Component => (T)Attach((Component)Activator.CreateInstance(typeof(T), true));

		/// <summary>
		/// Attach sends no message, so a script added to an active object gets Awake and OnEnable
		/// from the frame loop; Unity runs both inside AddComponent.
		/// </summary>
		Component Attach(Component c)
		{
			c.gameObject = this;
			if (c is Transform t)
			{
				if (transform != null)
				{
					// A RectTransform replaces the Transform, as in Unity.
					t.position = transform.position; t.rotation = transform.rotation; t.localScale = transform.localScale;
					t.parent = transform.parent;
					foreach (Transform child in transform.children.ToArray()) child.parent = t;
					transform.parent = null;
					components.Remove(transform);
				}
				transform = t;
			}
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found && !c.destroyed) return found;
			return default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		static void Collect<T>(Transform t, List<T> found)
		{
			if (!t.gameObject.activeInHierarchy) return;
			foreach (Component c in t.gameObject.components)
				if (c is T item) found.Add(item);
			foreach (Transform child in t.children) Collect(child, found);
		}

		/// <summary>Calls the method on every script of the object, whatever its visibility.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour mb) World.Call(mb, methodName, value);
		}

		public static GameObject Find(string name) => World.objects.Find(o => o.activeInHierarchy && o.name == name);
		/// <summary>
		/// Any tag string is searched for here; Unity throws for a tag that is not defined in the
		/// project.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => World.objects.Find(o => o.activeInHierarchy && o.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => World.objects.FindAll(o => o.activeInHierarchy && o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null) return found;
			}
			return default(T);
		}

		/// <summary>The engine's own work each frame (physics, navigation) while the object is active.</summary>
		internal virtual void Tick(float deltaTime) { }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get => isEnabled;
			set
			{
				if (value == isEnabled) return;
				isEnabled = value;
				if (this is MonoBehaviour mb) World.Refresh(mb);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, live, started;

		public static void print(object message) => Debug.Log(message);

		/// <summary>
		/// Returns nothing here, where Unity's StartCoroutine returns a Coroutine that can be
		/// yielded on or stopped.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) => World.StartCoroutine(this, routine);
		public void StartCoroutine(string methodName, object value = null) => StartCoroutine((IEnumerator)World.Call(this, methodName, value));

		/// <summary>Invokes go on while the object is inactive, as in Unity.</summary>
		public void Invoke(string methodName, float time) => World.invokes.Add(new World.Invocation { owner = this, method = methodName, due = World.time + time, rate = -1 });
		public void InvokeRepeating(string methodName, float time, float repeatRate) => World.invokes.Add(new World.Invocation { owner = this, method = methodName, due = World.time + time, rate = repeatRate });
		public void CancelInvoke(string methodName) => World.invokes.RemoveAll(i => i.owner == this && i.method == methodName);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// Plain: a transform keeps its world pose, children do not follow their parent, and the
	/// local values are the world values.
	/// </summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal Transform() { }

		public Vector3 localPosition { get => position; set => position = value; }
		public Quaternion localRotation { get => rotation; set => rotation = value; }
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 forward => rotation * Vector3.forward;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		/// <summary>
		/// Matches only a direct child's exact name; Unity's Transform.Find also follows a path
		/// such as "a/b".
		/// </summary>
		public Transform Find(string name) => children.Find(c => c.name == name);
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		/// <summary>
		/// Undoes position and rotation but not localScale, which Unity's InverseTransformPoint
		/// also undoes.
		/// </summary>
		public Vector3 InverseTransformPoint(Vector3 point) => Quaternion.Inverse(rotation) * (point - position);
		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
		public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers);
		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
		public Rect rect => new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y);
	}
}
