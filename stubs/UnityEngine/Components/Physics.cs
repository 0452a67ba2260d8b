// Stands in for the Unity engine: colliders, rigid bodies and ray casts against sphere and box colliders.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		/// <summary>Distance along the ray to where it enters this collider, or a negative number if it misses.</summary>
		internal virtual float Hit(Ray ray)
		{
			return -1f;
		}

		internal Vector3 WorldScale()
		{
			Vector3 scale = Vector3.one;
			for (Transform t = transform; t != null; t = t.parent) {
				scale = Vector3.Scale(scale, t.localScale);
			}
			return scale;
		}

		internal Vector3 WorldPoint(Vector3 local)
		{
			return transform.position + transform.rotation * Vector3.Scale(local, WorldScale());
		}
	}

	public class SphereCollider : Collider
	{
		public float radius { get; set; } = 0.5f;
		public Vector3 center { get; set; }

		internal override float Hit(Ray ray)
		{
			Vector3 s = WorldScale();
			float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
			Vector3 toCenter = WorldPoint(center) - ray.origin;
			Vector3 dir = ray.direction.normalized;
			float along = toCenter.x * dir.x + toCenter.y * dir.y + toCenter.z * dir.z;
			float miss = toCenter.sqrMagnitude - along * along;
			if (miss > r * r) {
				return -1f;
			}
			float enter = along - Mathf.Sqrt(r * r - miss);
			return enter >= 0f ? enter : (along + Mathf.Sqrt(r * r - miss) >= 0f ? 0f : -1f);
		}
	}

	/// <summary>Ray casts treat the box as aligned with the world axes.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = Vector3.one;
		public Vector3 center { get; set; }

		internal override float Hit(Ray ray)
		{
			Vector3 half = Vector3.Scale(size, WorldScale()) * 0.5f;
			Vector3 o = ray.origin - WorldPoint(center);
			Vector3 d = ray.direction;
			float near = 0f, far = float.MaxValue;
			float[][] axes = { new[] { o.x, d.x, half.x }, new[] { o.y, d.y, half.y }, new[] { o.z, d.z, half.z } };
			foreach (float[] a in axes) {
				float h = Mathf.Abs(a[2]);
				if (Mathf.Abs(a[1]) < 1e-8f) {
					if (Mathf.Abs(a[0]) > h) {
						return -1f;
					}
					continue;
				}
				float t1 = (-h - a[0]) / a[1], t2 = (h - a[0]) / a[1];
				near = Mathf.Max(near, Mathf.Min(t1, t2));
				far = Mathf.Min(far, Mathf.Max(t1, t2));
				if (near > far) {
					return -1f;
				}
			}
			return near;
		}
	}

	public class MeshCollider : Collider
	{
	}

	public class Collider2D : Behaviour
	{
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius { get; set; } = 0.5f;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = Vector2.one;
	}

	public class Rigidbody : Component
	{
	}

	public enum ForceMode2D
	{
		Force,
		Impulse,
	}

	/// <summary>Keeps its state; it is not simulated.</summary>
	public class Rigidbody2D : Component
	{
		public bool isKinematic { get; set; }
		public float gravityScale { get; set; } = 1f;
		public Vector2 velocity { get; set; }

		/// <summary>An impulse changes the velocity at once (unit mass); a force would act over simulated time.</summary>
		public void AddForce(Vector2 force, ForceMode2D mode)
		{
			if (mode == ForceMode2D.Impulse) {
				velocity += force;
			}
		}

		public void Sleep()
		{
			velocity = Vector2.zero;
		}

		public void WakeUp()
		{
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }
		public Vector3 point { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>Every enabled collider of an active object in the layer mask that the ray enters within the distance.</summary>
		public static RaycastHit[] RaycastAll(Ray ray, float distance, int layerMask)
		{
			var hits = new List<RaycastHit>();
			foreach (Collider c in Object.FindObjectsOfType<Collider>()) {
				if (!c.enabled || !c.gameObject.activeInHierarchy || ((1 << c.gameObject.layer) & layerMask) == 0) {
					continue;
				}
				float d = c.Hit(ray);
				if (d >= 0f && d <= distance) {
					hits.Add(new RaycastHit { collider = c, distance = d, point = ray.origin + ray.direction.normalized * d });
				}
			}
			return hits.ToArray();
		}
	}
}
