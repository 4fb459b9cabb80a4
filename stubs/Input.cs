// Stand-in for the Unity engine's input and immediate-mode GUI (Input, KeyCode, GUI, GUIStyle,
// GUIStyleState, FontStyle): input comes from the host a frame at a time, and GUI draws nothing but
// notes what was asked for in Host.drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None, Escape }

    public static class Input
    {
        class FrameInput
        {
            public bool press, release;
            public Vector3? at;
            public KeyCode key;
        }

        static readonly Queue<FrameInput> queue = new Queue<FrameInput>();
        static FrameInput now = new FrameInput();

        /// <summary>In pixels, y up from the bottom of the screen.</summary>
        public static Vector3 mousePosition { get; private set; }
        public static bool GetMouseButton(int button) => button == 0 && now.press;
        public static bool GetMouseButtonDown(int button) => button == 0 && now.press;
        public static bool GetMouseButtonUp(int button) => button == 0 && now.release;
        public static bool GetKey(KeyCode key) => key != KeyCode.None && now.key == key;
        public static bool GetKeyDown(KeyCode key) => GetKey(key);

        internal static void NextFrame()
        {
            now = queue.Count > 0 ? queue.Dequeue() : new FrameInput();
            if (now.at.HasValue) mousePosition = now.at.Value;
        }

        static Vector3 Screen(float x, float y) => new Vector3(x, UnityEngine.Screen.height - y, 0);

        /// <summary>The host's tap at a screen point, y down from the top: pressed one frame, released the next.</summary>
        public static void Tap(float x, float y) => Drag(x, y, x, y);

        /// <summary>The host's drag: pressed at the first point one frame, released at the second the next.</summary>
        public static void Drag(float fromX, float fromY, float toX, float toY)
        {
            queue.Enqueue(new FrameInput { press = true, at = Screen(fromX, fromY) });
            queue.Enqueue(new FrameInput { release = true, at = Screen(toX, toY) });
        }

        /// <summary>The host's key, held for one frame.</summary>
        public static void Key(KeyCode key) => queue.Enqueue(new FrameInput { key = key });
    }

    public static class GUI
    {
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Host.drawn.Add("button " + style.name);
            Vector3 mouse = Input.mousePosition;
            return Input.GetMouseButtonUp(0) && position.Contains(new Vector2(mouse.x, Screen.height - mouse.y));
        }

        public static void Label(Rect position, string text, GUIStyle style) => Host.drawn.Add("label '" + text + "'");
        public static void DrawTexture(Rect position, Texture image) => Host.drawn.Add("texture " + image?.name);
        public static void BeginGroup(Rect position) { }
        public static void EndGroup() { }
    }

    public class GUIStyle
    {
        public string name;
        public int fontSize;
        public FontStyle fontStyle;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public enum FontStyle { Normal }
}
