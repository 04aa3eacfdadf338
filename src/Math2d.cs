/*
 * 2D geometry helpers built on the cross and dot products: angles between vectors, line and
 * segment intersection, projection onto segments and polygon outlines, and an even-odd
 * point-in-polygon test. The polygon routines treat the array as a closed loop and reuse the
 * segment methods.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Math2d
{
    public static float SignedAngle(Vector2 from, Vector2 to)
    {
        float dot = Vector2.Dot(from, to);
		// Atan2 of the 2D cross product and the dot product gives a result in (-180, 180],
		// positive when "to" lies counterclockwise from "from".
		return Mathf.Atan2(from.x * to.y - from.y * to.x, dot) * Mathf.Rad2Deg;
    }

    public static float ClockwiseAngleDegrees(Vector2 from, Vector2 to)
    {
        // The counterclockwise angle lies in [0, 360), so this one lies in (0, 360]; equal
        // directions give 360, not 0.
        return 360f - CounterClockwiseAngleDegrees(from, to);
    }

    public static float ClockwiseAngleRadians(Vector2 from, Vector2 to)
    {
        return 2f * Mathf.PI - CounterClockwiseAngleRadians(from, to);
    }

    public static float CounterClockwiseAngleDegrees(Vector2 from, Vector2 to)
    {
        return Mathf.Rad2Deg * CounterClockwiseAngleRadians(from, to);
    }

    public static float CounterClockwiseAngleRadians(Vector2 from, Vector2 to)
    {
        if (from.magnitude < Epsilon.avg || to.magnitude < Epsilon.avg) throw new ArgumentException("Invalid vectors: at least one is equal to the zero vector");
        float dot = Vector2.Dot(from, to);
        float theta = Mathf.Atan2(from.x * to.y - from.y * to.x, dot);
        // Atan2 returns (-π, π]. Negative values are shifted by 2π so the result is in [0, 2π);
        // for example -π/2 becomes 3π/2.
        return (theta >= 0f) ? theta : theta + 2f * Mathf.PI;
    }

    public static bool LineLineIntersection(Vector2 p0, Vector2 v0, Vector2 p1, Vector2 v1, out Vector2 intersection)
    {
        Vector2 lineAP1 = p0 + v0; // P1
        Vector2 lineBP2 = p1 + v1; // P2
        //########################
        var a1 = lineAP1.y - p0.y;
        var b1 = p0.x - lineAP1.x; // Start and end on Line A
        // Each line is rewritten as a*x + b*y = c using its base point and its base point plus
        // direction.
        var c1 = a1 * p0.x + b1 * p0.y;
        //########################
        var a2 = lineBP2.y - p1.y;
        var b2 = p1.x - lineBP2.x; // Start and end on Line B
        var c2 = a2 * p1.x + b2 * p1.y;
        //########################
        var denominator = a1 * b2 - a2 * b1;
        // A zero determinant means the lines are parallel or coincident, so there is no single
        // intersection point.
        if (denominator == 0)
        {
            // nope
            intersection = Vector2.zero;
            return false;
        }
        float x = (b2 * c1 - b1 * c2) / denominator;
        float y = (a1 * c2 - a2 * c1) / denominator;
        intersection = new Vector2(x, y);
        return true;
    }

    public static Vector2 LineLineIntersection(Vector2 a, Vector2 b, Vector3 c, Vector3 d)
    {
        return LineLineIntersection(a, b, c, d, out _, out _);
    }

    // http://paulbourke.net/geometry/pointlineplane/
    public static Vector2 LineLineIntersection(Vector2 a, Vector2 b, Vector3 c, Vector3 d, 
        out float t, out float u)
    {
        // a and b lie on the first line, and c and d lie on the second. Vector2 arguments become
        // Vector3 with zero z, which is dropped again. t is the fraction from a to b and u is the
        // fraction from c to d. Parallel lines divide by zero.
        Vector2 c2a = b - a;
        Vector2 c2c = d - c;
        u = (c2a.x * (c.y - a.y) + c2a.y * (a.x - c.x)) / (c2c.x * c2a.y - c2c.y * c2a.x);
        t = (c2c.x * (a.y - c.y) + c2c.y * (c.x - a.x)) / (c2a.x * c2c.y - c2a.y * c2c.x);
        return a + c2a * t;
    }

    public static bool LineSegmentSegmentIntersection(Vector2 a1, Vector2 a2, Vector2 b1, Vector2 b2, out Vector2 intersection)
    {
        intersection = LineLineIntersection(a1, a2, b1, b2, out float t, out float u);
        // Both fractions must be in [0, 1] for the point to lie on both segments. The infinite or
        // NaN values from parallel segments fail these checks.
        return t <= 1f && t >= 0f && u <= 1f && u >= 0f;
    }

    // http://www.ambrsoft.com/TrigoCalc/Circle3D.htm
    public static Vector2 ProjectPointOntoLineSegment(Vector2 a, Vector2 b, Vector2 p)
    {
        float l2 = (a - b).sqrMagnitude;
        // t is p's projected fraction along a to b, clamped so points past either end snap to that
        // endpoint.
        float t = Mathf.Clamp(Vector2.Dot(p - a, b - a) / l2, 0f, 1f);
        return a + t * (b - a);
    }

    public static bool IsPointInsidePolygon(Vector2[] polygon, Vector2 p)
    {
        polygon.Extents(out Vector2 bottomLeft, out Vector2 topRight);
        if (!RectContainsPoint(new Rect(bottomLeft, topRight - bottomLeft), p)) return false;

        // The ray starts one unit below and to the left of the bounding box, so it starts outside
        // the polygon and ends at p.
        bottomLeft -= Vector2.one;

        var intersections = 0;
        var vertexHits = new HashSet<int>();
        for (int i = 0; i < polygon.Length; i++)
        {
            int next = (i + 1) == polygon.Length ? 0 : i + 1;
            if (LineSegmentSegmentIntersection(bottomLeft, p, polygon[i], polygon[next], out Vector2 intersection))
            {
                // A crossing on a vertex touches two adjacent edges, so recording the vertex index
                // counts it once.
                if (intersection.CompareApproximate(polygon[i]))
                {
                    if (!vertexHits.Contains(i))
                    {
                        vertexHits.Add(i);
                        intersections++;
                    }
                }
                else if (intersection.CompareApproximate(polygon[next]))
                {
                    if (!vertexHits.Contains(next))
                    {
                        vertexHits.Add(next);
                        intersections++;
                    }
                }
                else intersections++;
            }
        }
        
        return ((intersections & 1) == 1);
    }

    // https://math.stackexchange.com/questions/3168429/how-to-find-nearest-point-on-polygon
    public static Vector2 ProjectPointOnPolygon(Vector2[] polygon, Vector2 point)
    {
        return ProjectPointOnPolygon(polygon, point, out _);
    }

    public static Vector2 ProjectPointOnPolygon(Vector2[] polygon, Vector2 point, out Vector2 edge)
    {
        Vector2 closestP = point;
        edge = Vector2.zero;
        float closestD = float.MaxValue;
        for (int i = 0; i < polygon.Length; i++)
        {
            // Wrapping to index 0 closes the loop with the edge from the last vertex back to the
            // first.
            Vector2 B = (i + 1 == polygon.Length) ? polygon[0] : polygon[i + 1];
            Vector2 p = ProjectPointOntoLineSegment(polygon[i], B, point);
            float d = Vector2.Distance(point, p);
            // The strict comparison keeps the first edge on ties. An empty array returns the point
            // itself with a zero edge.
            if (d < closestD)
            {
                closestP = p;
                closestD = d;
                edge = B - polygon[i];
            }
        }
        return closestP;
    }

    // Copied from Unity Rect class implementation source code
    public static bool RectContainsPoint(Rect r, Vector2 p)
    {
        // All four bounds are inclusive, so a point on the rectangle's border counts as inside.
        return p.x <= r.position.x + r.size.x && p.x >= r.position.x
            && p.y <= r.position.y + r.size.y && p.y >= r.position.y;
    }
}
