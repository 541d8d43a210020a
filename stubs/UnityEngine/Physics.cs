// Stand-in for the Unity engine: plain physics. Colliders are axis-aligned boxes; a CharacterController
// lands on the top of solid boxes and is stopped sideways by those above its step height; trigger contacts
// are found each FixedUpdate; Raycast hits the nearest box.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum CollisionFlags { None = 0, Below = 4 }
	public enum RigidbodyInterpolation { None = 0 }

	public class Rigidbody : Component
	{
		public RigidbodyInterpolation interpolation;
	}

	public abstract class Collider : Component
	{
		static int lastId;
		internal int id = NextId();
		internal static int NextId() { return ++lastId; }
		public bool enabled = true;
		public bool isTrigger;
		internal abstract void Box(out Vector3 min, out Vector3 max);
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal override void Box(out Vector3 min, out Vector3 max)
		{
			Vector3 s = transform.lossyScale;
			Vector3 half = new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) / 2f;
			Vector3 c = transform.position + Vector3.Scale(center, s);
			min = c - half; max = c + half;
		}
	}

	public class CharacterController : Collider
	{
		public Vector3 center;
		public float height = 2f;
		public float radius = 0.5f;
		public bool isGrounded { get; private set; }
		public Vector3 velocity { get; private set; }

		internal override void Box(out Vector3 min, out Vector3 max)
		{
			Vector3 half = new Vector3(radius, height / 2f, radius);
			Vector3 c = transform.position + center;
			min = c - half; max = c + half;
		}

		// Moves by the delta; sideways it stops at a solid box that stands above the step height (Unity's
		// default 0.3) and reaches above its foot below its head; a downward move stops on the top of a solid box below.
		public CollisionFlags Move(Vector3 motion)
		{
			Vector3 start = transform.position;
			Vector3 end = start + motion;
			CollisionFlags flags = CollisionFlags.None;
			isGrounded = false;
			float foot = start.y + center.y - height / 2f;
			foreach (Collider c in Engine.colliders)
			{
				if (!c.enabled || c.isTrigger || c == this || c.destroyed) continue;
				Vector3 min, max;
				c.Box(out min, out max);
				if (max.y <= foot + 0.3f || min.y >= foot + height) continue;
				end.x = Stop(start.x, end.x, min.x, max.x, start.z, min.z, max.z);
				end.z = Stop(start.z, end.z, min.z, max.z, end.x, min.x, max.x);
			}
			if (motion.y <= 0f)
			{
				float newFoot = foot + motion.y;
				float best = float.NegativeInfinity;
				foreach (Collider c in Engine.colliders)
				{
					if (!c.enabled || c.isTrigger || c == this || c.destroyed) continue;
					Vector3 min, max;
					c.Box(out min, out max);
					bool across = end.x + radius > min.x && end.x - radius < max.x && end.z + radius > min.z && end.z - radius < max.z;
					if (across && max.y <= foot + 0.05f && max.y >= newFoot - 0.001f && max.y > best) best = max.y;
				}
				if (!float.IsNegativeInfinity(best))
				{
					end.y = best - center.y + height / 2f;
					isGrounded = true;
					flags = CollisionFlags.Below;
				}
			}
			transform.position = end;
			velocity = Time.deltaTime > 0f ? (end - start) / Time.deltaTime : Vector3.zero;
			return flags;
		}

		// Along one axis from a to b: stops at the near face of the box [lo, hi] that the move would enter,
		// when the controller at o on the other axis is across the box's range [olo, ohi] there.
		float Stop(float a, float b, float lo, float hi, float o, float olo, float ohi)
		{
			if (o + radius <= olo || o - radius >= ohi) return b;
			if (b > a && a + radius <= lo + 0.001f && b + radius > lo) return lo - radius;
			if (b < a && a - radius >= hi - 0.001f && b - radius < hi) return hi + radius;
			return b;
		}
	}

	public static class Physics
	{
		// The object whose body a collider belongs to: a Rigidbody on it or above it, or its own CharacterController.
		internal static GameObject BodyObject(Collider c)
		{
			if (c is CharacterController) return c.gameObject;
			for (Transform t = c.transform; t != null; t = t.parent)
				if (t.gameObject.GetComponent<Rigidbody>() != null) return t.gameObject;
			return null;
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 amin, amax, bmin, bmax;
			a.Box(out amin, out amax);
			b.Box(out bmin, out bmax);
			return amin.x < bmax.x && amax.x > bmin.x && amin.y < bmax.y && amax.y > bmin.y && amin.z < bmax.z && amax.z > bmin.z;
		}

		internal static void Step()
		{
			Engine.DropContacts(c => !c.enabled || c.destroyed);
			Collider[] all = Engine.colliders.ToArray();
			foreach (Collider a in all)
			{
				GameObject body = a.enabled ? BodyObject(a) : null;
				if (body == null) continue;
				foreach (Collider b in all)
				{
					if (!b.enabled || b == a || b.destroyed || a.destroyed || !(a.isTrigger || b.isTrigger)) continue;
					GameObject other = BodyObject(b);
					if (other == body || (other != null && b.id < a.id)) continue;
					Engine.Contact(a, b, Overlap(a, b));
				}
			}
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float best = float.PositiveInfinity;
			foreach (Collider c in Engine.colliders)
			{
				if (!c.enabled || c.destroyed) continue;
				Vector3 min, max;
				c.Box(out min, out max);
				float t;
				if (Slab(ray, min, max, out t) && t < best)
				{
					best = t;
					hitInfo.collider = c; hitInfo.point = ray.origin + ray.direction * t;
				}
			}
			return hitInfo.collider != null;
		}

		static bool Slab(Ray r, Vector3 min, Vector3 max, out float t)
		{
			float near = 0f, far = float.PositiveInfinity;
			float[] o = { r.origin.x, r.origin.y, r.origin.z }, d = { r.direction.x, r.direction.y, r.direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			t = 0f;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f) { if (o[i] < lo[i] || o[i] > hi[i]) return false; continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far) return false;
			}
			t = near;
			return true;
		}
	}
}
