// Stand-in for the Unity engine: a colour as hex text.
using System;

namespace UnityEngine
{
	public static class ColorUtility
	{
		public static string ToHtmlStringRGB(Color color) => $"{Channel(color.r)}{Channel(color.g)}{Channel(color.b)}";

		private static string Channel(float value) => ((int)MathF.Round(Mathf.Clamp01(value) * 255f)).ToString("X2");
	}
}
