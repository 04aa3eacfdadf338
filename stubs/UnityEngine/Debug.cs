// Stand-in for the Unity engine: draws nothing; each line is written to standard output instead.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration = 0f)
		{
			Console.WriteLine($"DrawLine {start} -> {end} #{ColorUtility.ToHtmlStringRGB(color)} for {duration}s");
		}
	}
}
