// Stands in for Unity's UnityEngine.Application: requests that would leave the program are recorded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>One line per request: "LoadLevel 3", "LoadLevel Menu", "OpenURL http://x", "Quit".</summary>
        public static readonly List<string> Requests = new List<string>();

        /// <summary>The simulation is a running player: in play mode, not in the editor.</summary>
        public static bool isPlaying => true;
        public static bool isEditor => false;

        public static void LoadLevel(int index) => Record("LoadLevel " + index);
        public static void LoadLevel(string name) => Record("LoadLevel " + name);
        public static void OpenURL(string url) => Record("OpenURL " + url);
        public static void Quit() => Record("Quit");

        static void Record(string request)
        {
            Requests.Add(request);
            Console.WriteLine("Application." + request);
        }
    }
}
