// Engine stand-in (not Unity): rigidbodies moved by velocity, gravity and forces, box colliders and
// rays tested against their bounds. Contacts are not simulated: the host sends OnCollisionEnter and
// OnTriggerEnter itself.
using System;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration }

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotation = 112
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool isKinematic;
		public bool useGravity = true;
		public float drag, angularDrag = 0.05f, sleepAngularVelocity;
		public RigidbodyConstraints constraints;
		Vector3 przyspieszenie;

		/// <summary>Every body weighs 1, so a force and an acceleration act alike.</summary>
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) { przyspieszenie += force; }

		/// <summary>
		/// Only FreezePositionZ is applied here; angularVelocity, angularDrag and the rotation
		/// constraints are never used, so a body never turns by itself, unlike in Unity.
		/// </summary>
		internal void Krok(float dt)
		{
			Vector3 a = przyspieszenie;
			przyspieszenie = Vector3.zero;
			if (isKinematic) return;
			velocity += (useGravity ? Physics.gravity + a : a) * dt;
			velocity *= Mathf.Clamp01(1 - drag * dt);
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) velocity.z = 0;
			transform.position += velocity * dt;
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
		public Vector3 extents { get { return size * 0.5f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }
		public bool Contains(Vector3 p)
		{
			return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		/// <summary>
		/// Rotation is ignored here: the box is only scaled, whereas Unity's bounds grow to enclose
		/// a rotated box.
		/// </summary>
		public override Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.TransformPoint(center), new Vector3(Math.Abs(s.x * size.x), Math.Abs(s.y * size.y), Math.Abs(s.z * size.z)));
			}
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; private set; }
		public Collision(GameObject other) { gameObject = other; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask)
		{
			RaycastHit hit;
			return Raycast(origin, direction, out hit, distance, layerMask);
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance, int layerMask = DefaultRaycastLayers)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			Vector3 d = direction.normalized;
			foreach (Object o in Object.FindObjectsOfType(typeof(Collider)))
			{
				Collider c = (Collider)o;
				if (!c.enabled || (layerMask & 1 << c.gameObject.layer) == 0) continue;
				Bounds b = c.bounds;
				// As in Unity, a ray that starts inside a collider does not hit it.
				if (b.Contains(origin)) continue;
				float t;
				if (Przetnij(origin, d, b, out t) && t <= distance && t < hit.distance)
					hit = new RaycastHit { collider = c, distance = t, point = origin + d * t };
			}
			return hit.collider != null;
		}

		static bool Przetnij(Vector3 o, Vector3 d, Bounds b, out float t)
		{
			float od = 0, doo = float.MaxValue;
			float[] p = { o.x, o.y, o.z }, k = { d.x, d.y, d.z }, mn = { b.min.x, b.min.y, b.min.z }, mx = { b.max.x, b.max.y, b.max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(k[i]) < 1e-8f)
				{
					if (p[i] < mn[i] || p[i] > mx[i]) { t = 0; return false; }
					continue;
				}
				float t1 = (mn[i] - p[i]) / k[i], t2 = (mx[i] - p[i]) / k[i];
				od = Math.Max(od, Math.Min(t1, t2));
				doo = Math.Min(doo, Math.Max(t1, t2));
			}
			t = od;
			return od <= doo;
		}
	}
}
