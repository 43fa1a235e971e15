// Stand-in for the Unity engine (not Unity itself): vectors, rectangles, rays and a box raycast.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 toTarget = target - current;
			float distance = toTarget.magnitude;
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			return current + toTarget * (maxDistanceDelta / distance);
		}

		public override string ToString()
		{
			return "(" + x.ToString("0.0") + ", " + y.ToString("0.0") + ", " + z.ToString("0.0") + ")";
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction * (1 / direction.magnitude);
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
	}

	/// <summary>
	/// Here the gameObject can be assigned, unlike Unity, where Collision.gameObject is read-only.
	/// </summary>
	public class Collision {
		public GameObject gameObject;
	}

	public static class Physics {
		// The nearest enabled collider on an active object whose box (centre: its position, size:
		// its localScale) the ray crosses within maxDistance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject go in Engine.objects) {
				Collider c = go.GetComponent<Collider>();
				if (c == null || !c.enabled || !go.activeInHierarchy)
					continue;
				Vector3 centre = go.transform.position, size = go.transform.localScale;
				// near starts at 0, so a box that holds the ray's origin is hit at distance 0,
				// unlike Unity, whose raycasts don't detect colliders the ray starts inside.
				float near = 0, far = hitInfo.collider == null ? maxDistance : hitInfo.distance;
				if (Slab(ray.origin.x, ray.direction.x, centre.x, size.x, ref near, ref far)
					&& Slab(ray.origin.y, ray.direction.y, centre.y, size.y, ref near, ref far)
					&& Slab(ray.origin.z, ray.direction.z, centre.z, size.z, ref near, ref far)) {
					hitInfo.collider = c;
					hitInfo.distance = near;
				}
			}
			return hitInfo.collider != null;
		}

		static bool Slab(float origin, float direction, float centre, float size, ref float near, ref float far)
		{
			float low = centre - Math.Abs(size) / 2, high = centre + Math.Abs(size) / 2;
			if (direction == 0)
				return origin >= low && origin <= high;
			float t1 = (low - origin) / direction, t2 = (high - origin) / direction;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}
}
