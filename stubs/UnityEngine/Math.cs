// Stands in for Unity's engine (UnityEngine.dll); this is not Unity's code.
// The value types and maths the scripts use: vectors, quaternions (Euler angles in Z-X-Y order), colours, rects.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(0f, 0f); } }
		public float magnitude { get { return Mathf.Sqrt(x * x + y * y); } }

		public void Set (float newX, float newY) { x = newX; y = newY; }
		public static float Distance (Vector2 a, Vector2 b) { return (a - b).magnitude; }

		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator * (float d, Vector2 a) { return new Vector2(a.x * d, a.y * d); }
		// Equal when closer than Unity's tolerance.
		public static bool operator == (Vector2 a, Vector2 b) { Vector2 d = a - b; return d.x * d.x + d.y * d.y < 9.99999944E-11f; }
		public static bool operator != (Vector2 a, Vector2 b) { return !(a == b); }
		public override bool Equals (object other) { return other is Vector2 && x == ((Vector2)other).x && y == ((Vector2)other).y; }
		public override int GetHashCode () { return x.GetHashCode() ^ (y.GetHashCode() << 2); }

		public static implicit operator Vector2 (Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0f); }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3 (float x, float y) { this.x = x; this.y = y; z = 0f; }

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public float magnitude { get { return Mathf.Sqrt(x * x + y * y + z * z); } }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }

		/// <summary>
		/// These are internal in this stub, so scripts outside the engine assembly cannot call
		/// them, whereas Unity's Vector3.Scale, Dot and Cross are public; Unity's Vector3 has no
		/// Divide.
		/// </summary>
		internal static Vector3 Scale (Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		internal static Vector3 Divide (Vector3 a, Vector3 b) { return new Vector3(a.x / b.x, a.y / b.y, a.z / b.z); }
		internal static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		internal static Vector3 Cross (Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static bool operator == (Vector3 a, Vector3 b) { Vector3 d = a - b; return Dot(d, d) < 9.99999944E-11f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object other) { return other is Vector3 && x == ((Vector3)other).x && y == ((Vector3)other).y && z == ((Vector3)other).z; }
		public override int GetHashCode () { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2); }
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		public void Set (float newX, float newY, float newZ, float newW) { x = newX; y = newY; z = newZ; w = newW; }

		// Unity applies z, then x, then y: q = qy * qx * qz.
		public static Quaternion Euler (float x, float y, float z)
		{
			float r = Mathf.PI / 360f;
			Quaternion qx = new Quaternion(Mathf.Sin(x * r), 0f, 0f, Mathf.Cos(x * r));
			Quaternion qy = new Quaternion(0f, Mathf.Sin(y * r), 0f, Mathf.Cos(y * r));
			Quaternion qz = new Quaternion(0f, 0f, Mathf.Sin(z * r), Mathf.Cos(z * r));
			return qy * qx * qz;
		}

		public static Quaternion Euler (Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

		// Read from the rotation matrix (R = Ry * Rx * Rz), each angle in 0..360.
		public Vector3 eulerAngles
		{
			get
			{
				// Read as the rotation of the normalised quaternion; a zero one reads as no rotation.
				float n = x * x + y * y + z * z + w * w, s = n > 0f ? 2f / n : 0f;
				float m02 = s * (x * z + w * y), m22 = 1f - s * (x * x + y * y);
				float m10 = s * (x * y + w * z), m11 = 1f - s * (x * x + z * z);
				float m12 = s * (y * z - w * x), m00 = 1f - s * (y * y + z * z), m20 = s * (x * z - w * y);
				float ex, ey, ez;
				if (m12 < 0.999999f && m12 > -0.999999f)
				{
					ex = (float)Math.Asin(-m12);
					ey = Mathf.Atan2(m02, m22);
					ez = Mathf.Atan2(m10, m11);
				}
				else
				{
					ex = m12 < 0f ? Mathf.PI / 2f : -Mathf.PI / 2f;
					ey = Mathf.Atan2(-m20, m00);
					ez = 0f;
				}
				return new Vector3(Degrees(ex), Degrees(ey), Degrees(ez));
			}
		}

		static float Degrees (float radians)
		{
			float d = radians * (180f / Mathf.PI) % 360f + 360f;
			return d >= 360f ? d - 360f : d;
		}

		public static Quaternion FromToRotation (Vector3 fromDirection, Vector3 toDirection)
		{
			float a = fromDirection.magnitude, b = toDirection.magnitude;
			if (a == 0f || b == 0f) return identity;
			Vector3 f = fromDirection / a, t = toDirection / b;
			float d = Vector3.Dot(f, t);
			if (d < -0.999999f)
			{
				Vector3 axis = Vector3.Cross(new Vector3(1f, 0f, 0f), f);
				if (axis.magnitude < 1e-6f) axis = Vector3.Cross(new Vector3(0f, 1f, 0f), f);
				axis = axis / axis.magnitude;
				return new Quaternion(axis.x, axis.y, axis.z, 0f);
			}
			Vector3 c = Vector3.Cross(f, t);
			return Normalize(new Quaternion(c.x, c.y, c.z, 1f + d));
		}

		public static Quaternion Inverse (Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static float Angle (Quaternion a, Quaternion b)
		{
			float d = Math.Min(Math.Abs(Dot(a, b)), 1f);
			return d > 1f - 1e-6f ? 0f : (float)Math.Acos(d) * 2f * (180f / Mathf.PI);
		}

		/// <summary>
		/// This is private in this stub, while Unity's Quaternion.Dot is public.
		/// </summary>
		static float Dot (Quaternion a, Quaternion b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }

		/// <summary>
		/// This is private in this stub, while Unity's Quaternion.Normalize is public. A zero
		/// quaternion here divides by zero and gives NaN parts, where Unity returns identity
		/// instead.
		/// </summary>
		static Quaternion Normalize (Quaternion q)
		{
			float m = Mathf.Sqrt(Dot(q, q));
			return new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2f;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color (float r, float g, float b) : this(r, g, b, 1f) { }

		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }

		public static Color Lerp (Color a, Color b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
	}

	public struct Rect
	{
		public float x { get; set; }
		public float y { get; set; }
		public float width { get; set; }
		public float height { get; set; }

		public Rect (float left, float top, float width, float height) : this() { x = left; y = top; this.width = width; this.height = height; }

		/// <summary>
		/// This is internal and takes two floats in this stub, while Unity's Rect.Contains is
		/// public and takes a Vector2 or Vector3. The edge rule is the same: the left and top edges
		/// count as inside, the right and bottom edges do not.
		/// </summary>
		internal bool Contains (float px, float py) { return px >= x && px < x + width && py >= y && py < y + height; }

		public static bool operator == (Rect a, Rect b) { return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height; }
		public static bool operator != (Rect a, Rect b) { return !(a == b); }
		public override bool Equals (object other) { return other is Rect && this == (Rect)other; }
		public override int GetHashCode () { return x.GetHashCode() ^ (width.GetHashCode() << 2) ^ (y.GetHashCode() >> 2) ^ (height.GetHashCode() >> 1); }
	}

	public struct Mathf
	{
		public const float PI = (float)Math.PI;

		public static float Abs (float f) { return Math.Abs(f); }
		public static float Sin (float f) { return (float)Math.Sin(f); }
		public static float Cos (float f) { return (float)Math.Cos(f); }
		public static float Sqrt (float f) { return (float)Math.Sqrt(f); }
		public static float Atan2 (float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Round (float f) { return (float)Math.Round(f); }
		public static float Clamp (float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float Clamp01 (float value) { return Clamp(value, 0f, 1f); }
	}

	public sealed class Random
	{
		static readonly System.Random source = new System.Random();

		// Both ends included.
		public static float Range (float min, float max) { return min + (max - min) * (source.Next(0x1000001) / (float)0x1000000); }

		// The maximum is excluded (min when max <= min).
		public static int Range (int min, int max) { return max <= min ? min : source.Next(min, max); }
	}
}
