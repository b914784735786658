// Stands in for Unity's UnityEngine.Input (simulated devices, set through Simulator) and the KeyCode enum.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static readonly HashSet<string> buttons = new HashSet<string>();
        internal static Vector3 mousePositionValue;
        static readonly HashSet<KeyCode> lastKeys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();

        public static Vector3 mousePosition => mousePositionValue;
        public static bool multiTouchEnabled { get; set; } = true;

        /// <summary>
        /// An axis that was never set gives 0 here; Unity throws for an axis missing from its Input
        /// Manager.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0f;

        /// <summary>
        /// An unknown button gives false here, where Unity throws.
        /// </summary>
        public static bool GetButton(string buttonName) => buttons.Contains(buttonName);

        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
        public static bool GetKey(string name) => GetKey(ToKeyCode(name));

        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);

        static KeyCode ToKeyCode(string name)
        {
            string n = name.ToLowerInvariant();
            // Only the single letters a to z are known; names Unity accepts, such as "space" or
            // "left shift", throw here.
            if (n.Length == 1 && n[0] >= 'a' && n[0] <= 'z') return KeyCode.A + (n[0] - 'a');
            throw new ArgumentException("Input Key named: " + name + " is unknown");
        }

        internal static void BeginFrame()
        {
            Edges(keys, lastKeys, keysDown, keysUp);
        }

        internal static void EndFrame()
        {
            keysDown.Clear(); keysUp.Clear();
            lastKeys.Clear(); lastKeys.UnionWith(keys);
        }

        static void Edges<T>(HashSet<T> now, HashSet<T> last, HashSet<T> down, HashSet<T> up)
        {
            down.Clear(); down.UnionWith(now); down.ExceptWith(last);
            up.Clear(); up.UnionWith(last); up.ExceptWith(now);
        }

        internal static void Reset()
        {
            axes.Clear(); keys.Clear(); buttons.Clear();
            EndFrame();
            mousePositionValue = Vector3.zero;
            multiTouchEnabled = true;
        }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Delete = 127,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        KeypadEnter = 271, UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6,
    }
}
