/*
 * Checks Math2d's 2D geometry helpers against small hand-worked cases: vector angles, line and
 * segment intersections, containment in polygons and rectangles, and projection onto segments and
 * polygon outlines. Vector results go through Near to Engine.Near, and float results use xUnit's
 * decimal-places precision. The fixtures are unit right and up vectors and a 4-by-4 square listed
 * counter-clockwise from the origin.
 */
using System;
using UnityEngine;
using Xunit;

public class Math2dTests
{
	private static readonly Vector2 right = new Vector2(1f, 0f);
	private static readonly Vector2 up = new Vector2(0f, 1f);
	private static readonly Vector2[] square = { new Vector2(0f, 0f), new Vector2(4f, 0f), new Vector2(4f, 4f), new Vector2(0f, 4f) };

	private static void Near(Vector2 expected, Vector2 actual) => Engine.Near(expected, actual);

	[Fact]
	public void Angles()
	{
		Assert.Equal(90f, Math2d.SignedAngle(right, up), 3);
		Assert.Equal(-90f, Math2d.SignedAngle(up, right), 3);
		Assert.Equal(90f, Math2d.CounterClockwiseAngleDegrees(right, up), 3);
		// SignedAngle is positive counter-clockwise, so swapping the vectors flips its sign; the
		// counter-clockwise form turns that -90 into 270, and clockwise from right to up is 360 -
		// 90 = 270.
		Assert.Equal(270f, Math2d.CounterClockwiseAngleDegrees(up, right), 3);
		Assert.Equal(270f, Math2d.ClockwiseAngleDegrees(right, up), 3);
		Assert.Equal(Mathf.PI / 2f, Math2d.CounterClockwiseAngleRadians(right, up), 4);
		Assert.Equal(3f * Mathf.PI / 2f, Math2d.ClockwiseAngleRadians(right, up), 4);
		Assert.Throws<ArgumentException>(() => Math2d.CounterClockwiseAngleDegrees(Vector2.zero, up));
	}

	[Fact]
	public void Intersections()
	{
		// The expected (1, 1) holds only if the second and fourth arguments are directions: from
		// (0, 2) along (1, -1) the line is y = 2 - x, which meets y = x at (1, 1).
		Assert.True(Math2d.LineLineIntersection(new Vector2(0f, 0f), new Vector2(1f, 1f), new Vector2(0f, 2f), new Vector2(1f, -1f), out Vector2 crossing));
		Near(new Vector2(1f, 1f), crossing);
		// Directions (1, 1) and (2, 2) are parallel, so there is no single crossing.
		Assert.False(Math2d.LineLineIntersection(new Vector2(0f, 0f), new Vector2(1f, 1f), new Vector2(0f, 2f), new Vector2(2f, 2f), out _));

		Near(new Vector2(1f, 1f), Math2d.LineLineIntersection(new Vector2(0f, 0f), new Vector2(2f, 2f), new Vector2(0f, 2f), new Vector2(2f, 0f)));
		// t and u are fractions from each first point to its second: (1, 1) lies a quarter of the
		// way along both pairs.
		Near(new Vector2(1f, 1f), Math2d.LineLineIntersection(new Vector2(0f, 0f), new Vector2(4f, 4f), new Vector2(0f, 2f), new Vector2(4f, -2f), out float t, out float u));
		Assert.Equal(0.25f, t, 4);
		Assert.Equal(0.25f, u, 4);

		Assert.True(Math2d.LineSegmentSegmentIntersection(new Vector2(0f, 0f), new Vector2(4f, 4f), new Vector2(0f, 2f), new Vector2(2f, 0f), out crossing));
		Near(new Vector2(1f, 1f), crossing);
		// The lines still meet at (1, 1), but this first segment ends at (0.5, 0.5), before the
		// crossing.
		Assert.False(Math2d.LineSegmentSegmentIntersection(new Vector2(0f, 0f), new Vector2(0.5f, 0.5f), new Vector2(0f, 2f), new Vector2(2f, 0f), out _));
		Assert.False(Math2d.LineSegmentSegmentIntersection(new Vector2(0f, 0f), new Vector2(4f, 4f), new Vector2(0f, 2f), new Vector2(0.5f, 1.5f), out _));
	}

	[Fact]
	public void PointInPolygon()
	{
		// The ray from outside the box to (2, 2) passes through the vertex (0, 0), shared by two edges.
		Assert.True(Math2d.IsPointInsidePolygon(square, new Vector2(2f, 2f)));
		Assert.False(Math2d.IsPointInsidePolygon(square, new Vector2(5f, 2f)));

		Vector2[] lShape = { new Vector2(0f, 0f), new Vector2(4f, 0f), new Vector2(4f, 1f), new Vector2(1f, 1f), new Vector2(1f, 4f), new Vector2(0f, 4f) };
		Assert.True(Math2d.IsPointInsidePolygon(lShape, new Vector2(0.5f, 3f)));
		Assert.True(Math2d.IsPointInsidePolygon(lShape, new Vector2(3f, 0.5f)));
		Assert.False(Math2d.IsPointInsidePolygon(lShape, new Vector2(3f, 3f)));

		Rect rect = new Rect(new Vector2(0f, 0f), new Vector2(2f, 1f));
		// The far corner (2, 1) counts as inside, so the upper bounds are inclusive.
		Assert.True(Math2d.RectContainsPoint(rect, new Vector2(2f, 1f)));
		Assert.False(Math2d.RectContainsPoint(rect, new Vector2(1f, 1.5f)));
	}

	[Fact]
	public void Projection()
	{
		Vector2 a = new Vector2(0f, 0f), b = new Vector2(4f, 0f);
		Near(new Vector2(2f, 0f), Math2d.ProjectPointOntoLineSegment(a, b, new Vector2(2f, 3f)));
		Near(a, Math2d.ProjectPointOntoLineSegment(a, b, new Vector2(-2f, 1f)));
		Near(b, Math2d.ProjectPointOntoLineSegment(a, b, new Vector2(6f, 1f)));

		// The top edge is nearest to (2, 5), and edge returns as (0, 4) - (4, 4).
		Near(new Vector2(2f, 4f), Math2d.ProjectPointOnPolygon(square, new Vector2(2f, 5f), out Vector2 edge));
		Near(new Vector2(-4f, 0f), edge);
		// A point already inside is still moved onto its closest edge, x = 4, which is 0.5 away.
		Near(new Vector2(4f, 1f), Math2d.ProjectPointOnPolygon(square, new Vector2(3.5f, 1f)));
	}
}
