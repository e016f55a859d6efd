// Stand-in for the Unity engine's IMGUI and input: nothing is drawn; what OnGUI draws each frame is
// recorded (kind, screen rect, text), and a pointer press or key set by the host reaches the buttons.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GUIStyle
    {
        public string name = string.Empty;
        public static GUIStyle none { get { return new GUIStyle { name = "none" }; } }
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = Enumerable.Range(0, 8).Select(i => new GUIStyle()).ToArray();
    }

    public static class GUI
    {
        // One thing OnGUI drew: its kind (Label, Button, RepeatButton, Texture, Scrollbar), where on the screen, and its text or texture name.
        public class Drawn
        {
            public string kind, text; public Rect rect;
            public override string ToString() { return kind + " " + rect + " " + text; }
        }
        public static List<Drawn> drawn = new List<Drawn>();
        static List<Drawn> current = new List<Drawn>();
        static readonly Stack<Vector2> areas = new Stack<Vector2>();

        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static Color color = Color.white;
        public static bool enabled = true;
        static GUISkin _skin;
        public static GUISkin skin { set { _skin = value; } }

        internal static void Reset() { drawn = new List<Drawn>(); current = new List<Drawn>(); BeginFrame(); }
        internal static void BeginFrame() { current = new List<Drawn>(); areas.Clear(); clickUsed = false; BeginBehaviour(); }
        internal static void BeginBehaviour() { matrix = Matrix4x4.identity; color = Color.white; _skin = null; enabled = true; areas.Clear(); }
        internal static void EndFrame() { drawn = current; }
        internal static void PushArea(Rect r) { areas.Push(Offset() + new Vector2(r.x, r.y)); }
        internal static void PopArea() { if (areas.Count > 0) areas.Pop(); }
        static Vector2 Offset() { return areas.Count == 0 ? Vector2.zero : areas.Peek(); }

        internal static Rect ToScreen(Rect r)
        {
            Vector2 o = Offset();
            Vector3 a = matrix.MultiplyPoint3x4(new Vector3(r.x + o.x, r.y + o.y, 0));
            Vector3 b = matrix.MultiplyPoint3x4(new Vector3(r.x + o.x + r.width, r.y + o.y + r.height, 0));
            return new Rect(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Abs(b.x - a.x), Math.Abs(b.y - a.y));
        }
        static Rect Record(string kind, Rect r, string text)
        {
            Rect s = ToScreen(r);
            current.Add(new Drawn { kind = kind, rect = s, text = text ?? string.Empty });
            return s;
        }
        static string Name(Texture t) { return t == null ? string.Empty : t.name; }

        public static void Label(Rect position, string text) { Record("Label", position, text); }
        public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text); }
        public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, Name(image)); }

        // The first button drawn under a click takes it (the engine uses the event), so a button drawn
        // later in the same place, or that appears in the same pass, does not fire too.
        static bool clickUsed;
        static bool Pressed(Rect screen, bool repeat)
        {
            if (!enabled || (!repeat && clickUsed)) return false;
            Vector2? p = repeat ? Input.heldPoint : Input.clickPoint;
            if (!p.HasValue || !screen.Contains(p.Value)) return false;
            if (!repeat) clickUsed = true;
            return true;
        }
        public static bool Button(Rect position, string text) { return Pressed(Record("Button", position, text), false); }
        public static bool Button(Rect position, Texture image) { return Pressed(Record("Button", position, Name(image)), false); }
        public static bool Button(Rect position, Texture image, GUIStyle style) { return Pressed(Record("Button", position, Name(image)), false); }
        public static bool RepeatButton(Rect position, Texture image, GUIStyle style) { return Pressed(Record("RepeatButton", position, Name(image)), true); }

        // A held pointer inside the bar sets the value by where it is along the bar (top is topValue).
        public static float VerticalScrollbar(Rect position, float value, float size, float topValue, float bottomValue)
        {
            Rect s = Record("Scrollbar", position, value.ToString());
            Vector2? p = Input.heldPoint ?? Input.clickPoint;
            if (!enabled || !p.HasValue || !s.Contains(p.Value) || s.height <= 0) return value;
            float t = (p.Value.y - s.y) / s.height;
            return topValue + (bottomValue - size - topValue) * Mathf.Clamp01(t);
        }
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect) { GUI.PushArea(screenRect); }
        public static void EndArea() { GUI.PopArea(); }
    }

    public enum KeyCode { Escape = 27, Q = 113 }
    public enum TouchPhase { Began, Moved, Stationary }

    public struct Touch
    {
        public Vector2 position, deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        // The host's pointer: a click lasts one frame; a held point lasts until released. Screen points, y from the top.
        internal static Vector2? clickPoint, heldPoint;
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;

        public static void Click(float x, float y) { clickPoint = new Vector2(x, y); mousePosition = new Vector3(x, Screen.height - y, 0); }
        public static void Hold(float x, float y) { heldPoint = new Vector2(x, y); mousePosition = new Vector3(x, Screen.height - y, 0); }
        public static void Release() { heldPoint = null; }
        public static void PressKey(KeyCode key) { keysDown.Add(key); }
        public static void SetTouches(params Touch[] t) { touches = t; }

        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return button == 0 && clickPoint.HasValue; }
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        internal static void EndFrame() { keysDown.Clear(); clickPoint = null; }
        internal static void Reset() { keysDown.Clear(); clickPoint = heldPoint = null; touches = new Touch[0]; }
    }
}
