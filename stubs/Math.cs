// Stands in for the Unity engine's math types, handing the work on to System.Numerics.
// Unity's space is left-handed: x right, y up, z forward.
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public float magnitude { get { return ((N.Vector3)this).Length(); } }

		public static float Dot(Vector3 a, Vector3 b) { return N.Vector3.Dot(a, b); }

		public static implicit operator N.Vector3(Vector3 v) { return new N.Vector3(v.x, v.y, v.z); }
		public static implicit operator Vector3(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return N.Vector3.Add(a, b); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return N.Vector3.Subtract(a, b); }
		public static Vector3 operator *(Vector3 a, float d) { return (N.Vector3)a * d; }
		public static Vector3 operator *(float d, Vector3 a) { return (N.Vector3)a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return (N.Vector3)a / d; }

		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion
	{
		N.Quaternion q;

		public static Quaternion identity { get { return new Quaternion { q = N.Quaternion.Identity }; } }

		// The rotation that turns +z to forward, keeping y up; identity for a zero vector, as in Unity.
		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.magnitude == 0)
				return identity;
			N.Vector3 f = N.Vector3.Normalize(forward);
			// A forward that points straight up or down makes this cross product zero and the
			// result NaN here; Unity still returns a rotation.
			N.Vector3 r = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, f));
			N.Vector3 u = N.Vector3.Cross(f, r);
			N.Matrix4x4 m = new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1);
			return new Quaternion { q = N.Quaternion.CreateFromRotationMatrix(m) };
		}

		/// <summary>
		/// t is not clamped here, whereas Unity's Slerp clamps it to 0..1.
		/// </summary>
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) { return new Quaternion { q = N.Quaternion.Slerp(a.q, b.q, t) }; }

		public static Vector3 operator *(Quaternion rotation, Vector3 point) { return N.Vector3.Transform(point, rotation.q); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color cyan { get { return new Color(0, 1, 1, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
	}

	public static class Mathf
	{
		public static float Clamp01(float value) { return value < 0 ? 0 : value > 1 ? 1 : value; }
	}
}
