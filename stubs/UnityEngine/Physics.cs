// Stand-in of the Unity engine, not Unity's code: plain physics (gravity and forces on a
// Rigidbody, ray casts against box colliders), a straight-line NavMeshAgent and flat terrain.
// Contacts are not computed: the host sends OnTriggerEnter/Stay/Exit and OnCollisionEnter.
using System;

namespace UnityEngine
{
	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		/// <summary>The nearest enabled BoxCollider of an active object whose world box the ray crosses within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			float best = maxDistance;
			foreach (GameObject o in World.objects)
			{
				BoxCollider box = o.GetComponent<BoxCollider>();
				if (!o.activeInHierarchy || box == null || !box.enabled) continue;
				Vector3 s = o.transform.localScale, c = o.transform.position + box.center;
				Vector3 half = new Vector3(Math.Abs(box.size.x * s.x), Math.Abs(box.size.y * s.y), Math.Abs(box.size.z * s.z)) / 2;
				float near = 0, far = best;
				if (Slab(ray.origin.x, ray.direction.x, c.x, half.x, ref near, ref far)
					&& Slab(ray.origin.y, ray.direction.y, c.y, half.y, ref near, ref far)
					&& Slab(ray.origin.z, ray.direction.z, c.z, half.z, ref near, ref far))
				{
					best = near;
					hitInfo = new RaycastHit { collider = box };
				}
			}
			return hitInfo.collider != null;
		}

		static bool Slab(float origin, float direction, float centre, float half, ref float near, ref float far)
		{
			if (Math.Abs(direction) < 1e-9f) return Math.Abs(origin - centre) <= half;
			float a = (centre - half - origin) / direction, b = (centre + half - origin) / direction;
			near = Math.Max(near, Math.Min(a, b));
			far = Math.Min(far, Math.Max(a, b));
			return near <= far;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class Collision { }

	/// <summary>Integrates gravity and the forces added each frame; no collisions or torque.</summary>
	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity, centerOfMass;
		Vector3 force;

		public void AddForceAtPosition(Vector3 force, Vector3 position) => this.force += force;

		internal override void Tick(float deltaTime)
		{
			velocity += (Physics.gravity + force / mass) * deltaTime;
			transform.position += velocity * deltaTime;
			force = Vector3.zero;
		}
	}

	/// <summary>Orthographic: a screen point maps onto the camera's plane, the ray runs along its forward.</summary>
	public class Camera : Behaviour
	{
		const float orthographicSize = 5;

		public Ray ScreenPointToRay(Vector3 position)
		{
			float unit = orthographicSize * 2 / Screen.height;
			Quaternion r = transform.rotation;
			Vector3 offset = r * new Vector3((position.x - Screen.width / 2f) * unit, (position.y - Screen.height / 2f) * unit, 0);
			return new Ray(transform.position + offset, transform.forward);
		}
	}

	/// <summary>Flat ground: the height is the terrain object's own.</summary>
	public class Terrain : Component
	{
		public static Terrain activeTerrain => World.objects.Find(o => o.activeInHierarchy && o.GetComponent<Terrain>() != null)?.GetComponent<Terrain>();
		public float SampleHeight(Vector3 worldPosition) => transform.position.y;
	}
}

namespace UnityEngine.AI
{
	/// <summary>Moves its transform straight toward the destination each frame while enabled.</summary>
	public class NavMeshAgent : Behaviour
	{
		bool hasPath;
		Vector3 target;
		public float speed = 3.5f;
		public float stoppingDistance;

		public Vector3 destination
		{
			get => hasPath ? target : transform.position;
			set { target = value; hasPath = true; }
		}

		public bool SetDestination(Vector3 target) { destination = target; return true; }

		internal override void Tick(float deltaTime)
		{
			if (hasPath && Vector3.Distance(transform.position, target) > stoppingDistance)
				transform.position = Vector3.MoveTowards(transform.position, target, speed * deltaTime);
		}
	}
}
