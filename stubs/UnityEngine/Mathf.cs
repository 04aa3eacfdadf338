// Stand-in for the Unity engine: the float helpers the toolbox calls.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float PI = MathF.PI;
		public const float Rad2Deg = 180f / MathF.PI;
		public const float Deg2Rad = MathF.PI / 180f;

		public static float Pow(float f, float p) => MathF.Pow(f, p);
		public static float Atan2(float y, float x) => MathF.Atan2(y, x);
		public static float Abs(float f) => MathF.Abs(f);
		public static float Sign(float f) => f >= 0f ? 1f : -1f;
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static float Clamp01(float value) => Clamp(value, 0f, 1f);

		// The same spring as Vector3.SmoothDamp, on Time.deltaTime.
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			Vector3 velocity = new Vector3(currentVelocity, 0f, 0f);
			// Unity's Mathf.SmoothDamp first raises smoothTime to at least 0.0001; this stub
			// passes it on unchanged.
			float result = Vector3.SmoothDamp(new Vector3(current, 0f, 0f), new Vector3(target, 0f, 0f), ref velocity, smoothTime, float.PositiveInfinity, Time.deltaTime).x;
			currentVelocity = velocity.x;
			return result;
		}
	}
}
