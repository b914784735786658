// Stands in for Unity's immediate-mode GUI, GUILayout areas and GUIStyle: records each call, answers simulated clicks.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle { }

    public static class GUI
    {
        // One GUI call: what kind, where on screen (inside an area: offset by it), and its text or texture.
        public class Call
        {
            public string kind;
            public Rect rect;
            public string text;
            public Texture texture;
        }

        public static readonly List<Call> Drawn = new List<Call>();
        internal static readonly Stack<Rect> areas = new Stack<Rect>();

        static GUI() { Simulator.Resetting += () => { Drawn.Clear(); areas.Clear(); }; }

        internal static Rect Record(string kind, Rect position, string text, Texture texture = null)
        {
            if (areas.Count > 0) position = new Rect(position.x + areas.Peek().x, position.y + areas.Peek().y, position.width, position.height);
            return Log(kind, position, text, texture);
        }

        internal static Rect Log(string kind, Rect position, string text, Texture texture = null)
        {
            Drawn.Add(new Call { kind = kind, rect = position, text = text, texture = texture });
            Console.WriteLine("GUI." + kind + " (" + position.x + ", " + position.y + ", " + position.width + ", " + position.height + ") "
                + (texture != null ? "[" + texture.name + "]" : text));
            return position;
        }

        // The point of this frame's mouse, GUI y running downward.
        static Vector2 Mouse { get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); } }
        static bool Clicked(Rect r) { return Input.GetMouseButtonDown(0) && r.Contains(Mouse); }

        public static bool Button(Rect position, string text) { return Clicked(Record("Button", position, text)); }
        public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text); }
        public static bool Button(Rect position, Texture image) { return Clicked(Record("Button", position, null, image)); }
        public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, image); }

        public static void Label(Rect position, Texture image) { Record("Label", position, null, image); }
        public static void Box(Rect position, string text) { Record("Box", position, text); }
        public static void Box(Rect position, string text, GUIStyle style) { Box(position, text); }

        public static int SelectionGrid(Rect position, int selected, Texture[] images, int xCount) { return Grid(position, selected, images == null ? 0 : images.Length, xCount, "[" + (images == null ? 0 : images.Length) + " images]"); }
        public static int SelectionGrid(Rect position, int selected, Texture[] images, int xCount, GUIStyle style) { return SelectionGrid(position, selected, images, xCount); }

        // xCount cells a row, as many rows as the items need; a click in a cell chooses it.
        static int Grid(Rect position, int selected, int count, int xCount, string text)
        {
            Rect r = Record("SelectionGrid", position, text);
            if (count == 0 || !Clicked(r)) return selected;
            int columns = Math.Max(1, xCount), rows = (count + columns - 1) / columns;
            Vector2 m = Mouse;
            int col = Math.Min(columns - 1, (int)((m.x - r.x) / (r.width / columns)));
            int row = Math.Min(rows - 1, (int)((m.y - r.y) / (r.height / rows)));
            int index = row * columns + col;
            return index < count ? index : selected;
        }

        // While mouse button 0 is held in the rect the value follows the mouse from left to right.
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            Rect r = Record("HorizontalSlider", position, value.ToString());
            if (!Input.GetMouseButton(0) || !r.Contains(Mouse)) return value;
            return Mathf.Lerp(leftValue, rightValue, (Mouse.x - r.xMin) / r.width);
        }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
        {
            return HorizontalSlider(position, value, leftValue, rightValue);
        }
    }

    public static class GUILayout
    {
        // Later GUI calls are placed relative to the area until EndArea.
        public static void BeginArea(Rect screenRect) { GUI.areas.Push(GUI.Record("BeginArea", screenRect, null)); }
        public static void BeginArea(Rect screenRect, GUIStyle style) { BeginArea(screenRect); }

        public static void EndArea() { GUI.Log("EndArea", GUI.areas.Pop(), null); }
    }
}
