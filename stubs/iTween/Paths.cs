// Stands in for the iTween library's path helpers: a Catmull-Rom curve through every point of a path (an end control
// beyond the first and the last point, in line with its neighbour, so a two-point path is a straight, evenly paced
// line), points on it, its length, and lines drawn along a path with Gizmos or Handles.
using System;
using UnityEditor;
using UnityEngine;

public partial class iTween
{
    static Vector3[] Points(Transform[] path)
    {
        Vector3[] points = new Vector3[path.Length];
        for (int i = 0; i < path.Length; i++) points[i] = path[i].position;
        return points;
    }

    // The point at `percent` of the curve's parameter: 0 is the first point, 1 the last.
    public static Vector3 PointOnPath(Vector3[] path, float percent)
    {
        if (path.Length == 1) return path[0];
        int sections = path.Length - 1;
        percent = Mathf.Clamp01(percent);
        int i = Math.Min((int)Math.Floor(percent * sections), sections - 1);
        float u = percent * sections - i;
        Vector3 b = path[i], c = path[i + 1];
        // End controls here are always mirrored from the neighbouring point; iTween instead wraps
        // them round when the path's first and last points coincide, so a closed path joins
        // smoothly, which this stub does not do.
        Vector3 a = i > 0 ? path[i - 1] : 2f * b - c, d = i + 2 <= sections ? path[i + 2] : 2f * c - b;
        return 0.5f * ((-a + 3f * b - 3f * c + d) * (u * u * u) + (2f * a - 5f * b + 4f * c - d) * (u * u) + (c - a) * u + 2f * b);
    }

    public static Vector3 PointOnPath(Transform[] path, float percent) { return PointOnPath(Points(path), percent); }

    public static void PutOnPath(GameObject target, Vector3[] path, float percent) { target.transform.position = PointOnPath(path, percent); }
    public static void PutOnPath(GameObject target, Transform[] path, float percent) { PutOnPath(target, Points(path), percent); }
    public static void PutOnPath(Transform target, Vector3[] path, float percent) { target.position = PointOnPath(path, percent); }
    public static void PutOnPath(Transform target, Transform[] path, float percent) { PutOnPath(target, Points(path), percent); }

    // The curve in small straight pieces, 20 for each point of the path.
    static void Curve(Vector3[] path, Action<Vector3, Vector3> line)
    {
        if (path.Length < 2) return;
        int steps = path.Length * 20;
        Vector3 previous = path[0];
        for (int i = 1; i <= steps; i++)
        {
            Vector3 p = PointOnPath(path, (float)i / steps);
            line(previous, p);
            previous = p;
        }
    }

    static void Straight(Vector3[] path, Action<Vector3, Vector3> line)
    {
        for (int i = 1; i < path.Length; i++) line(path[i - 1], path[i]);
    }

    public static float PathLength(Vector3[] path)
    {
        float length = 0f;
        Curve(path, (p, q) => length += Vector3.Distance(p, q));
        return length;
    }

    public static float PathLength(Transform[] path) { return PathLength(Points(path)); }

    static void WithGizmos(Color color, Action<Action<Vector3, Vector3>> draw) { Gizmos.color = color; draw(Gizmos.DrawLine); }
    static void WithHandles(Color color, Action<Action<Vector3, Vector3>> draw) { Handles.color = color; draw(Handles.DrawLine); }

    public static void DrawLine(Vector3[] line) { DrawLine(line, Color.white); }
    public static void DrawLine(Vector3[] line, Color color) { WithGizmos(color, d => Straight(line, d)); }
    public static void DrawLine(Transform[] line) { DrawLine(Points(line), Color.white); }
    public static void DrawLine(Transform[] line, Color color) { DrawLine(Points(line), color); }

    public static void DrawLineGizmos(Vector3[] line) { DrawLine(line, Color.white); }
    public static void DrawLineGizmos(Vector3[] line, Color color) { DrawLine(line, color); }
    public static void DrawLineGizmos(Transform[] line) { DrawLine(Points(line), Color.white); }
    public static void DrawLineGizmos(Transform[] line, Color color) { DrawLine(Points(line), color); }

    public static void DrawLineHandles(Vector3[] line) { DrawLineHandles(line, Color.white); }
    public static void DrawLineHandles(Vector3[] line, Color color) { WithHandles(color, d => Straight(line, d)); }
    public static void DrawLineHandles(Transform[] line) { DrawLineHandles(Points(line), Color.white); }
    public static void DrawLineHandles(Transform[] line, Color color) { DrawLineHandles(Points(line), color); }

    public static void DrawPath(Vector3[] path) { DrawPath(path, Color.white); }
    public static void DrawPath(Vector3[] path, Color color) { WithGizmos(color, d => Curve(path, d)); }
    public static void DrawPath(Transform[] path) { DrawPath(Points(path), Color.white); }
    public static void DrawPath(Transform[] path, Color color) { DrawPath(Points(path), color); }

    public static void DrawPathGizmos(Vector3[] path) { DrawPath(path, Color.white); }
    public static void DrawPathGizmos(Vector3[] path, Color color) { DrawPath(path, color); }
    public static void DrawPathGizmos(Transform[] path) { DrawPath(Points(path), Color.white); }
    public static void DrawPathGizmos(Transform[] path, Color color) { DrawPath(Points(path), color); }

    public static void DrawPathHandles(Vector3[] path) { DrawPathHandles(path, Color.white); }
    public static void DrawPathHandles(Vector3[] path, Color color) { WithHandles(color, d => Curve(path, d)); }
    public static void DrawPathHandles(Transform[] path) { DrawPathHandles(Points(path), Color.white); }
    public static void DrawPathHandles(Transform[] path, Color color) { DrawPathHandles(Points(path), color); }
}
