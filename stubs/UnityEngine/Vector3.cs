// Stand-in for the Unity engine: a 3D vector with the members the toolbox calls.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0f, 0f, 0f);
		public static Vector3 one => new Vector3(1f, 1f, 1f);
		public static Vector3 up => new Vector3(0f, 1f, 0f);
		public static Vector3 forward => new Vector3(0f, 0f, 1f);

		public float magnitude => MathF.Sqrt(Dot(this, this));
		/// <summary>
		/// Unity gives zero for any magnitude at or below 1e-5; here only an exact zero does.
		/// </summary>
		public Vector3 normalized => magnitude > 0f ? this / magnitude : zero;

		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		// Unsigned degrees between the two; 0 when either is zero.
		public static float Angle(Vector3 from, Vector3 to)
		{
			float lengths = from.magnitude * to.magnitude;
			return lengths > 0f ? MathF.Acos(Math.Clamp(Dot(from, to) / lengths, -1f, 1f)) * Mathf.Rad2Deg : 0f;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);

		// A critically damped spring: x(t) = (x0 + (v0 + w x0) t) e^(-w t) with w = 2 / smoothTime. It
		// settles on target and is stopped there rather than carried past it.
		public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime, float maxSpeed, float deltaTime)
		{
			// Unity first raises smoothTime to at least 0.0001; here a smoothTime of 0 makes w
			// infinite.
			float w = 2f / smoothTime;
			float decay = MathF.Exp(-w * deltaTime);
			Vector3 offset = current - target;
			float maxOffset = maxSpeed * smoothTime;
			if (offset.magnitude > maxOffset)
			{
				offset = offset.normalized * maxOffset;
			}
			Vector3 c = currentVelocity + offset * w;
			Vector3 next = (offset + c * deltaTime) * decay;
			currentVelocity = (currentVelocity - c * (w * deltaTime)) * decay;
			if (Dot(next, offset) < 0f)
			{
				currentVelocity = zero;
				return target;
			}
			return target + next;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		/// <summary>
		/// Exact, unlike Unity's ==, which also holds when the two lie within 1e-5 of each other.
		/// </summary>
		public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

		public override bool Equals(object other) => other is Vector3 v && this == v;
		public override int GetHashCode() => HashCode.Combine(x, y, z);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}
}
