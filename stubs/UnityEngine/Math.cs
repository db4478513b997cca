// Stand-in for the Unity engine, not Unity itself: vectors, rotations and the number helpers
// that the scripts call.
using System;

namespace UnityEngine
{
	public enum Space
	{
		World,
		Self
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3 (0f, 0f, 0f); }
		}

		public static Vector3 one
		{
			get { return new Vector3 (1f, 1f, 1f); }
		}

		/// <summary>
		/// Any index other than 0 or 1 gives z in this stub; Unity throws IndexOutOfRangeException.
		/// </summary>
		public float this [int index]
		{
			get { return index == 0 ? x : index == 1 ? y : z; }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		/// <summary>
		/// Up to two decimals with trailing zeros dropped, unlike Unity, which prints one fixed
		/// decimal, as (1.0, 0.0, 0.0).
		/// </summary>
		public override string ToString ()
		{
			return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity
		{
			get { return new Quaternion (0f, 0f, 0f, 1f); }
		}

		// Degrees, applied as Unity does: around z, then x, then y.
		public static Quaternion Euler (float x, float y, float z)
		{
			Quaternion qx = Axis (x, 1f, 0f, 0f);
			Quaternion qy = Axis (y, 0f, 1f, 0f);
			Quaternion qz = Axis (z, 0f, 0f, 1f);
			return qy * qx * qz;
		}

		static Quaternion Axis (float degrees, float ax, float ay, float az)
		{
			double half = degrees * Math.PI / 360.0;
			float s = (float)Math.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (half));
		}

		public Vector3 eulerAngles
		{
			get
			{
				double sx = Math.Max (-1.0, Math.Min (1.0, 2.0 * (w * x - y * z)));
				double ex = Math.Asin (sx);
				double ey = Math.Atan2 (2.0 * (w * y + x * z), 1.0 - 2.0 * (x * x + y * y));
				double ez = Math.Atan2 (2.0 * (w * z + x * y), 1.0 - 2.0 * (x * x + z * z));
				return new Vector3 (Degrees (ex), Degrees (ey), Degrees (ez));
			}
		}

		static float Degrees (double radians)
		{
			// Angles are rounded to three decimals in this stub; Unity does not round them.
			double d = Math.Round (radians * 180.0 / Math.PI, 3) % 360.0;
			return (float)(d < 0 ? d + 360.0 : d);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion p = q * new Quaternion (v.x, v.y, v.z, 0f) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (p.x, p.y, p.z);
		}
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();

		// The upper bound is left out.
		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}
	}
}
