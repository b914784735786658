// Stands in for Unity's UnityEngine.Debug: messages and debug lines go to the console and to Lines.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>One entry per call: "Log: m", "Warning: m", "Error: m", "DrawLine: (a) -> (b)".</summary>
        public static readonly List<string> Lines = new List<string>();

        public static void Log(object message) => Write("Log: " + message);
        public static void LogWarning(object message) => Write("Warning: " + message);
        public static void LogError(object message) => Write("Error: " + message);
        public static void LogError(object message, Object context) => LogError(message);

        public static void DrawLine(Vector3 start, Vector3 end) => DrawLine(start, end, Color.white);
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration = 0f, bool depthTest = true) =>
            Write("DrawLine: " + start + " -> " + end + " " + color);

        static void Write(string line)
        {
            Lines.Add(line);
            Console.WriteLine(line);
        }
    }
}
