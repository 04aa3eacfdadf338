using UnityEngine;

public static class DebugDraw
{
	public static void DrawMarker(Vector3 position, float size, Color color, float duration)
	{
		// A cross of three lines, each size long and centred on position, along x, y and z.
		float half = size * 0.5f;
		DrawCentred(position, new Vector3(half, 0f, 0f), color, duration);
		DrawCentred(position, new Vector3(0f, half, 0f), color, duration);
		DrawCentred(position, new Vector3(0f, 0f, half), color, duration);
	}

	private static void DrawCentred(Vector3 position, Vector3 halfLine, Color color, float duration)
	{
		Debug.DrawLine(position - halfLine, position + halfLine, color, duration);
	}
}
