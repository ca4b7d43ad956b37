// Stand-in for the Unity engine's value types and maths: Vector2, Vector3, Quaternion (only
// rotations about z are used here), Color, Mathf and Random.
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.######}, {1:0.######}, {2:0.######})", x, y, z);
		}
	}

	/// <summary>
	/// Stores Euler angles, not x, y, z and w as Unity does.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}

		/// <summary>
		/// Right only for a unit axis along x, y or z: forward with 30 gives angles (0, 0, 30),
		/// while Unity rotates about any axis.
		/// </summary>
		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			return new Quaternion { eulerAngles = axis * angle };
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180 / System.Math.PI);

		public static float Repeat(float t, float length)
		{
			return t - (float)System.Math.Floor(t / length) * length;
		}

		public static float Atan2(float y, float x)
		{
			return (float)System.Math.Atan2(y, x);
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>
		/// The upper bound is left out.
		/// </summary>
		public static int Range(int min, int max)
		{
			return source.Next(min, max);
		}

		/// <summary>
		/// Never returns max, unlike Unity, whose float Range includes it.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (float)source.NextDouble() * (max - min);
		}
	}
}
