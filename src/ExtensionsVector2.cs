/*
 * Bounds of a 2D point set, and a per-axis approximate equality of two vectors.
 */
using System;
using UnityEngine;

public static class ExtensionsVector2
{
	public static void Extents(this Vector2[] points, out Vector2 bottomLeft, out Vector2 topRight)
	{
		// The component-wise minimum and maximum of the points.
		bottomLeft = points[0];
		// Both corners start at the first point, so an empty array throws; (0, 0), (4, 1), (2, 5)
		// gives (0, 0) and (4, 5).
		topRight = points[0];
		foreach (Vector2 point in points)
		{
			bottomLeft = new Vector2(MathF.Min(bottomLeft.x, point.x), MathF.Min(bottomLeft.y, point.y));
			topRight = new Vector2(MathF.Max(topRight.x, point.x), MathF.Max(topRight.y, point.y));
		}
	}

	public static bool CompareApproximate(this Vector2 a, Vector2 b)
	{
		return Mathf.Abs(a.x - b.x) <= Epsilon.avg && Mathf.Abs(a.y - b.y) <= Epsilon.avg;
	}
}
