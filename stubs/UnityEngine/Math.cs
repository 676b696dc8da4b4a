// A stand-in for the Unity engine: vectors, rotations, rectangles and rays, with Unity's
// left-handed conventions (y up, z forward, Euler applied z, then x, then y).
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	/// <summary>
	/// Unlike Unity's Vector3, this one has no == operator, no normalized, one or right, and
	/// multiplies only by a float on the right.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public float sqrMagnitude => x * x + y * y + z * z;
		public float magnitude => (float)Math.Sqrt(sqrMagnitude);
		public void Normalize()
		{
			float m = magnitude;
			this = m > 1e-5f ? this * (1 / m) : zero;
		}
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			axis.Normalize();
			double half = angle * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(half));
		}

		public static Quaternion Euler(float x, float y, float z) =>
			AngleAxis(y, Vector3.up) * AngleAxis(x, new Vector3(1, 0, 0)) * AngleAxis(z, Vector3.forward);

		/// <summary>
		/// Only the one-argument form exists here, with world up always assumed, while Unity also
		/// offers an overload that takes an up vector.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			forward.Normalize();
			Vector3 right = Vector3.Cross(Vector3.up, forward);
			if (right.sqrMagnitude < 1e-10f)
				return FromToRotation(Vector3.forward, forward);
			right.Normalize();
			Vector3 up = Vector3.Cross(forward, right);
			// Rotation matrix with columns right, up, forward, turned into a quaternion.
			float m00 = right.x, m01 = up.x, m02 = forward.x;
			float m10 = right.y, m11 = up.y, m12 = forward.y;
			float m20 = right.z, m21 = up.z, m22 = forward.z;
			float trace = m00 + m11 + m22;
			Quaternion q;
			if (trace > 0)
			{
				float s = (float)Math.Sqrt(trace + 1) * 2;
				q = new Quaternion((m21 - m12) / s, (m02 - m20) / s, (m10 - m01) / s, s / 4);
			}
			else if (m00 > m11 && m00 > m22)
			{
				float s = (float)Math.Sqrt(1 + m00 - m11 - m22) * 2;
				q = new Quaternion(s / 4, (m01 + m10) / s, (m02 + m20) / s, (m21 - m12) / s);
			}
			else if (m11 > m22)
			{
				float s = (float)Math.Sqrt(1 + m11 - m00 - m22) * 2;
				q = new Quaternion((m01 + m10) / s, s / 4, (m12 + m21) / s, (m02 - m20) / s);
			}
			else
			{
				float s = (float)Math.Sqrt(1 + m22 - m00 - m11) * 2;
				q = new Quaternion((m02 + m20) / s, (m12 + m21) / s, s / 4, (m10 - m01) / s);
			}
			return Normalized(q);
		}

		public static Quaternion FromToRotation(Vector3 from, Vector3 to)
		{
			from.Normalize();
			to.Normalize();
			float d = Vector3.Dot(from, to);
			if (d < -0.999999f)
			{
				Vector3 axis = Vector3.Cross(new Vector3(1, 0, 0), from);
				if (axis.sqrMagnitude < 1e-6f) axis = Vector3.Cross(Vector3.up, from);
				return AngleAxis(180, axis);
			}
			Vector3 c = Vector3.Cross(from, to);
			return Normalized(new Quaternion(c.x, c.y, c.z, 1 + d));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) { b = new Quaternion(-b.x, -b.y, -b.z, -b.w); dot = -dot; }
			float ka = 1 - t, kb = t;
			if (dot < 0.9995f)
			{
				double theta = Math.Acos(dot), sin = Math.Sin(theta);
				ka = (float)(Math.Sin((1 - t) * theta) / sin);
				kb = (float)(Math.Sin(t * theta) / sin);
			}
			return Normalized(new Quaternion(a.x * ka + b.x * kb, a.y * ka + b.y * kb, a.z * ka + b.z * kb, a.w * ka + b.w * kb));
		}

		internal static Quaternion Normalized(Quaternion q)
		{
			float m = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return m < 1e-6f ? identity : new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
		}

		internal Quaternion Inverse() => new Quaternion(-x, -y, -z, w);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	/// <summary>
	/// Only x, y, width, height and Contains exist here, while Unity's Rect also has xMin, xMax,
	/// center, Overlaps and more.
	/// </summary>
	public struct Rect
	{
		public float x { get; set; }
		public float y { get; set; }
		public float width { get; set; }
		public float height { get; set; }
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		public override string ToString() => $"({x:F0}, {y:F0}, {width:F0}x{height:F0})";
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}
}
