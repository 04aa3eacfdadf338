// Stand-in for the Unity engine: a rotation, with System.Numerics doing the quaternion math.
using System;
using Numerics = System.Numerics;

namespace UnityEngine
{
	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

		private Numerics.Quaternion Value => new Numerics.Quaternion(x, y, z, w);

		private static Quaternion From(Numerics.Quaternion q) => new Quaternion(q.X, q.Y, q.Z, q.W);

		private static Numerics.Quaternion AboutAxis(Numerics.Vector3 axis, float degrees) => Numerics.Quaternion.CreateFromAxisAngle(axis, degrees / Mathf.Rad2Deg);

		public static Quaternion operator *(Quaternion a, Quaternion b) => From(a.Value * b.Value);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Numerics.Vector3 r = Numerics.Vector3.Transform(new Numerics.Vector3(v.x, v.y, v.z), q.Value);
			return new Vector3(r.X, r.Y, r.Z);
		}

		// Degrees, applied about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) => From(AboutAxis(Numerics.Vector3.UnitY, y) * AboutAxis(Numerics.Vector3.UnitX, x) * AboutAxis(Numerics.Vector3.UnitZ, z));

		// Turns Vector3.forward onto forward, keeping Vector3.up above: a pitch then a yaw.
		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward == Vector3.zero)
			{
				return identity;
			}
			Vector3 f = forward.normalized;
			return Euler(-MathF.Asin(Math.Clamp(f.y, -1f, 1f)) * Mathf.Rad2Deg, MathF.Atan2(f.x, f.z) * Mathf.Rad2Deg, 0f);
		}

		public static Quaternion Inverse(Quaternion q) => From(Numerics.Quaternion.Inverse(q.Value));

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) => LerpUnclamped(a, b, Mathf.Clamp01(t));

		// Normalised linear blend along the shorter arc.
		public static Quaternion LerpUnclamped(Quaternion a, Quaternion b, float t) => From(Numerics.Quaternion.Lerp(a.Value, b.Value, t));

		public static float Angle(Quaternion a, Quaternion b)
		{
			float dot = MathF.Abs(Numerics.Quaternion.Dot(Numerics.Quaternion.Normalize(a.Value), Numerics.Quaternion.Normalize(b.Value)));
			// Unity's Angle does not normalise its inputs and returns 0 once the dot is within
			// 1e-6 of one; this stub normalises both and never snaps to 0.
			return 2f * MathF.Acos(MathF.Min(dot, 1f)) * Mathf.Rad2Deg;
		}

		public void ToAngleAxis(out float angle, out Vector3 axis)
		{
			Numerics.Quaternion q = Numerics.Quaternion.Normalize(Value);
			angle = 2f * MathF.Acos(Math.Clamp(q.W, -1f, 1f)) * Mathf.Rad2Deg;
			float sin = MathF.Sqrt(1f - q.W * q.W);
			axis = sin > 1e-6f ? new Vector3(q.X / sin, q.Y / sin, q.Z / sin) : new Vector3(1f, 0f, 0f);
		}
	}
}
