// Stands in for Unity's UnityEngine.QualitySettings: six named levels and the current one.
namespace UnityEngine
{
    public static class QualitySettings
    {
        /// <summary>A fresh scene starts at 3, "Good" (the usual desktop default).</summary>
        public const int DefaultLevel = 3;
        static int level = DefaultLevel;

        public static string[] names => new[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };

        public static int GetQualityLevel() => level;
        public static void SetQualityLevel(int index) => SetQualityLevel(index, true);
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = Mathf.Clamp(index, 0, names.Length - 1);
        public static void IncreaseLevel() => SetQualityLevel(level + 1);
        public static void DecreaseLevel() => SetQualityLevel(level - 1);

        internal static void Reset() => level = DefaultLevel;
    }
}
