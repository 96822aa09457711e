// Stand-in for the game engine's immediate-mode GUI. Nothing is drawn: each frame's labels and
// buttons are listed, a control is measured from its text and font size, and a button returns
// true on the frame after the player pressed it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyleState
    {
        public Color textColor;
        public Texture2D background;
    }

    public class RectOffset
    {
        public int left, right, top, bottom;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
        public int fontSize;
        public TextAnchor alignment;
        public RectOffset border = new RectOffset();
        public bool wordWrap;

        public static implicit operator GUIStyle(string name) => GUI.skin.GetStyle(name);
    }

    public class GUISkin
    {
        readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
        public GUIStyle GetStyle(string name) => styles.TryGetValue(name, out var s) ? s : styles[name] = new GUIStyle();
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);
        public static readonly GUISkin skin = new GUISkin();

        public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
        {
            func(id);
            return clientRect;
        }
    }

    public static class GUILayout
    {
        const int DefaultFontSize = 13;
        static List<string> controls = new List<string>();
        // What the last frame drew, as "[Label] text" and "[Button] text" with the text trimmed.
        internal static List<string> drawn = new List<string>();
        internal static Rect lastRect;

        internal static void Reset()
        {
            controls.Clear();
            drawn.Clear();
        }

        internal static void BeginFrame() => controls = new List<string>();

        internal static void EndFrame()
        {
            if (string.Join(" | ", controls) != string.Join(" | ", drawn)) Engine.Print("gui: " + string.Join(" | ", controls));
            drawn = controls;
        }

        static void Control(string kind, string text, GUIStyle style)
        {
            controls.Add(kind + text.Trim());
            var size = style.fontSize > 0 ? style.fontSize : DefaultFontSize;
            // The rect always sits at 0,0, and its width is guessed as 0.6 of the font size per
            // character. Unity gives the laid-out position and the measured size.
            lastRect = new Rect(0, 0, text.Length * size * 0.6f, size * 1.2f);
        }

        public static void Label(string text, GUIStyle style) => Control("[Label] ", text, style);

        public static bool Button(string text, GUIStyle style)
        {
            Control("[Button] ", text, style);
            return text.Trim() == Engine.PressedButton;
        }

        /// <summary>
        /// These areas, groups and spaces do nothing in this stub, so controls get no position.
        /// Unity arranges the controls between them.
        /// </summary>
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static void BeginHorizontal(GUIStyle style = null) { }
        public static void EndHorizontal() { }
        public static void BeginVertical() { }
        public static void EndVertical() { }
        public static void Space(float pixels) { }
        public static void FlexibleSpace() { }
    }

    public static class GUILayoutUtility
    {
        public static Rect GetLastRect() => GUILayout.lastRect;
    }
}
