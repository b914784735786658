// Stands in for Unity's Gizmos and the editor's Handles: records each line drawn, with its colour.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
    public static class Gizmos
    {
        // One line drawn by Gizmos or Handles.
        public struct Line
        {
            public Vector3 from, to;
            public Color color;
            public override string ToString() { return "(" + from.x + ", " + from.y + ", " + from.z + ") -> (" + to.x + ", " + to.y + ", " + to.z + ") " + color; }
        }

        public static Color color = Color.white;
        public static readonly List<Line> Lines = new List<Line>();

        static Gizmos() { Simulator.Resetting += () => { Lines.Clear(); color = Color.white; }; }

        public static void DrawLine(Vector3 from, Vector3 to) { Draw(Lines, "Gizmos", from, to, color); }

        /// <summary>
        /// Each line is kept and printed whenever it is called; Unity's Gizmos and Handles draw
        /// only in editor views, during their drawing callbacks.
        /// </summary>
        internal static void Draw(List<Line> lines, string who, Vector3 from, Vector3 to, Color c)
        {
            Line line = new Line { from = from, to = to, color = c };
            lines.Add(line);
            Console.WriteLine(who + ".DrawLine " + line);
        }
    }
}

namespace UnityEditor
{
    public static class Handles
    {
        public static Color color = Color.white;
        public static readonly List<Gizmos.Line> Lines = new List<Gizmos.Line>();

        static Handles() { Simulator.Resetting += () => { Lines.Clear(); color = Color.white; }; }

        public static void DrawLine(Vector3 p1, Vector3 p2) { Gizmos.Draw(Lines, "Handles", p1, p2, color); }
    }
}
