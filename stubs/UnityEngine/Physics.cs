// Stand-in for the Unity engine, not Unity itself: box colliders, the camera's rays and the
// raycast that finds the nearest active collider.
using System;

namespace UnityEngine
{
	// A box of the given size around its object's position.
	public class Collider : Component
	{
		public Vector3 size = Vector3.one;
		public bool isTrigger;

		internal bool Overlaps (Collider other)
		{
			Vector3 a = transform.position;
			Vector3 b = other.transform.position;
			for (int i = 0; i < 3; i++)
				if (Math.Abs (a[i] - b[i]) >= (size[i] + other.size[i]) / 2f)
					return false;
			return true;
		}

		internal bool Raycast (Ray ray, out float distance)
		{
			Vector3 c = transform.position;
			float near = 0f;
			float far = float.MaxValue;
			distance = 0f;
			for (int i = 0; i < 3; i++)
			{
				float low = c[i] - size[i] / 2f;
				float high = c[i] + size[i] / 2f;
				float o = ray.origin[i];
				float d = ray.direction[i];
				if (d == 0f)
				{
					if (o < low || o > high)
						return false;
					continue;
				}
				float t1 = (low - o) / d;
				float t2 = (high - o) / d;
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
				if (near > far)
					return false;
			}
			distance = near;
			return true;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit ();
			float nearest = distance;
			foreach (Collider c in Engine.Active<Collider> ())
			{
				float d;
				if (c.Raycast (ray, out d) && d <= nearest)
				{
					nearest = d;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}
	}

	// Looks along +z; one world unit is a hundred pixels, the camera at the screen's centre.
	public class Camera : Component
	{
		const float PixelsPerUnit = 100f;

		public Ray ScreenPointToRay (Vector3 position)
		{
			Vector3 c = transform.position;
			var origin = new Vector3 (c.x + (position.x - Screen.width / 2f) / PixelsPerUnit, c.y + (position.y - Screen.height / 2f) / PixelsPerUnit, c.z);
			return new Ray (origin, new Vector3 (0f, 0f, 1f));
		}

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3 ((position.x - c.x) * PixelsPerUnit + Screen.width / 2f, (position.y - c.y) * PixelsPerUnit + Screen.height / 2f, position.z - c.z);
		}
	}
}
