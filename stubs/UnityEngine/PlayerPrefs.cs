// Stands in for Unity's UnityEngine.PlayerPrefs, kept in memory.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// Entries are kept only in memory; Unity writes prefs to disk.
        /// </summary>
        static readonly Dictionary<string, object> entries = new Dictionary<string, object>();

        /// <summary>Every stored key with its int, float or string value.</summary>
        public static IReadOnlyDictionary<string, object> Entries => entries;

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => entries.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => entries.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static void SetInt(string key, int value) => entries[key] = value;
        public static void SetFloat(string key, float value) => entries[key] = value;
        public static void SetString(string key, string value) => entries[key] = value;
        public static void DeleteAll() => entries.Clear();
    }
}
