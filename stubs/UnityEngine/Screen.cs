// Stands in for Unity's UnityEngine.Screen: 800x600 unless Simulator.SetScreen says otherwise.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; internal set; }
        public static int height { get; internal set; }
        /// <summary>-2 is Unity's SleepTimeout.SystemSetting, -1 NeverSleep.</summary>
        public static int sleepTimeout { get; set; }

        internal static void Reset()
        {
            width = 800;
            height = 600;
            sleepTimeout = -2;
        }
    }
}
