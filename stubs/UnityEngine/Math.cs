// Stand-in for the Unity engine's math types (UnityEngine namespace): only what the scripts, the
// example and the rest of the stand-in use. Own code, not the engine's.
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public override string ToString() { return Mathf.Text("({0}, {1})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(Dot(this, this)); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
		public void Normalize() { this = normalized; }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static implicit operator Vector4(Vector3 v) { return new Vector4(v.x, v.y, v.z, 0); }
		public override string ToString() { return Mathf.Text("({0}, {1}, {2})", x, y, z); }
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static float Dot(Vector4 a, Vector4 b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }
		public static Vector4 operator *(Vector4 a, float d) { return new Vector4(a.x * d, a.y * d, a.z * d, a.w * d); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion AngleAxis(float degrees, Vector3 axis)
		{
			double half = degrees * Math.PI / 360;
			Vector3 a = axis.normalized * (float)Math.Sin(half);
			return new Quaternion(a.x, a.y, a.z, (float)Math.Cos(half));
		}

		/// <summary>Degrees, applied about z, then x, then y.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);
		}

		public static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 f = forward.normalized;
			Vector3 r = Vector3.Cross(Vector3.up, f).normalized;
			if (r.magnitude < 0.5f) r = Vector3.right;
			Vector3 u = Vector3.Cross(f, r);
			float trace = r.x + u.y + f.z;
			if (trace > 0)
			{
				float s = (float)Math.Sqrt(trace + 1) * 2;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z)
			{
				float s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
				return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z)
			{
				float s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
				return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float t = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
			return new Quaternion((f.x + r.z) / t, (f.y + u.z) / t, t / 4, (r.y - u.x) / t);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}

		public override string ToString() { return Mathf.Text("({0}, {1}, {2}, {3})", x, y, z, w); }
	}

	[InlineArray(16)]
	internal struct Floats16 { private float first; }

	/// <summary>Column-major: index = row + 4 * column.</summary>
	public struct Matrix4x4
	{
		private Floats16 m;

		public float this[int index] { get { return m[index]; } set { m[index] = value; } }

		public static Matrix4x4 Perspective(float fov, float aspect, float near, float far)
		{
			Matrix4x4 p = new Matrix4x4();
			float f = 1 / (float)Math.Tan(fov * Math.PI / 360);
			p[0] = f / aspect;
			p[5] = f;
			p[10] = (far + near) / (near - far);
			p[11] = -1;
			p[14] = 2 * far * near / (near - far);
			return p;
		}

		public Matrix4x4 inverse
		{
			get
			{
				double[,] a = new double[4, 8];
				for (int r = 0; r < 4; r++)
				{
					for (int c = 0; c < 4; c++) a[r, c] = this[r + 4 * c];
					a[r, 4 + r] = 1;
				}
				for (int c = 0; c < 4; c++)
				{
					int pivot = c;
					for (int r = c + 1; r < 4; r++) if (Math.Abs(a[r, c]) > Math.Abs(a[pivot, c])) pivot = r;
					for (int k = 0; k < 8; k++) { double t = a[c, k]; a[c, k] = a[pivot, k]; a[pivot, k] = t; }
					double d = a[c, c];
					if (d == 0) return new Matrix4x4();
					for (int k = 0; k < 8; k++) a[c, k] /= d;
					for (int r = 0; r < 4; r++)
					{
						if (r == c) continue;
						double f = a[r, c];
						for (int k = 0; k < 8; k++) a[r, k] -= f * a[c, k];
					}
				}
				Matrix4x4 inv = new Matrix4x4();
				for (int r = 0; r < 4; r++) for (int c = 0; c < 4; c++) inv[r + 4 * c] = (float)a[r, 4 + c];
				return inv;
			}
		}

		public static Vector4 operator *(Matrix4x4 m, Vector4 v)
		{
			return new Vector4(m.Row(0, v), m.Row(1, v), m.Row(2, v), m.Row(3, v));
		}

		public Vector3 MultiplyPoint(Vector3 p)
		{
			Vector4 v = this * new Vector4(p.x, p.y, p.z, 1);
			return new Vector3(v.x / v.w, v.y / v.w, v.z / v.w);
		}

		public Vector3 MultiplyVector(Vector3 v)
		{
			return new Vector3(Row(0, v), Row(1, v), Row(2, v));
		}

		private float Row(int r, Vector4 v)
		{
			return this[r] * v.x + this[r + 4] * v.y + this[r + 8] * v.z + this[r + 12] * v.w;
		}

		public override string ToString()
		{
			string s = "";
			// Unity's Matrix4x4.ToString puts each row on its own line with tab-separated values;
			// this one writes the four rows on one line, each in brackets.
			for (int r = 0; r < 4; r++) s += Mathf.Text(r == 0 ? "[{0} {1} {2} {3}]" : " [{0} {1} {2} {3}]", this[r], this[r + 4], this[r + 8], this[r + 12]);
			return s;
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1) { }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
		public override string ToString() { return Mathf.Text("rgba({0}, {1}, {2}, {3})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public override string ToString() { return Mathf.Text("(x {0}, y {1}, w {2}, h {3})", x, y, width, height); }
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public static float Sign(float f) { return f >= 0 ? 1 : -1; }
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }

		/// <summary>A critically damped spring towards target; closes most of the gap in about smoothTime.</summary>
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			// Unlike Unity's SmoothDamp, which also takes a maxSpeed and snaps to target with zero
			// velocity when a step would pass it, this one has no speed limit and no overshoot
			// check.
			float omega = 2 / Math.Max(0.0001f, smoothTime);
			float k = omega * Time.deltaTime;
			float decay = 1 / (1 + k + 0.48f * k * k + 0.235f * k * k * k);
			float gap = current - target;
			float pull = (currentVelocity + omega * gap) * Time.deltaTime;
			currentVelocity = (currentVelocity - omega * pull) * decay;
			return target + (gap + pull) * decay;
		}

		internal static string Text(string format, params object[] values)
		{
			// Every value must be a boxed float or the cast throws; each is printed with at most
			// three decimals, trailing zeros dropped, in the invariant culture, whereas Unity's
			// ToString of these types prints a fixed count of decimals (and writes RGBA in
			// capitals for Color); the tests compare these strings, as in rgba(1, 0.92, 0.016, 1).
			for (int i = 0; i < values.Length; i++) values[i] = ((float)values[i]).ToString("0.###", CultureInfo.InvariantCulture);
			return string.Format(format, values);
		}
	}
}
