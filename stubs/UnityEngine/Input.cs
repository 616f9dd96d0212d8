// Stand-in for the Unity engine (UnityEngine): Input, KeyCode, IMGUI (GUI) and GL, fed by the host's input script (HostInput.cs). Written for this project; no renderer.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Backspace = 8,
        Tab = 9,
        Return = 13,
        Escape = 27,
        Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127,
        UpArrow = 273,
        DownArrow = 274,
        RightArrow = 275,
        LeftArrow = 276,
    }

    public static class Input
    {
        // Screen pixels, origin bottom-left.
        public static Vector3 mousePosition
        {
            get { return Host.mousePosition; }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return Host.keysDown.Contains(key);
        }

        public static bool GetMouseButton(int button)
        {
            return Host.mouseHeld[button];
        }

        public static bool GetMouseButtonDown(int button)
        {
            return Host.mouseDown[button];
        }

        public static bool GetMouseButtonUp(int button)
        {
            return Host.mouseUp[button];
        }

        // "Mouse X"/"Mouse Y" are this frame's mouse movement (sensitivity 0.1) plus any scripted value;
        // every "Mouse ..." axis (also "Mouse ScrollWheel") lasts one frame, other axes hold their value.
        public static float GetAxis(string axisName)
        {
            float v;
            return Host.axes.TryGetValue(axisName, out v) ? v : 0f;
        }
    }

    // IMGUI: controls draw nothing but are listed for Host.Dump; Button and TextField answer the scripted GUI click
    // (Host.GuiClick, GUI coordinates: origin top-left) and typed text (Host.Type) of the current frame.
    public static class GUI
    {
        public static void Label(Rect position, string text)
        {
            Host.guiDrawn.Add("GUI Label " + Show(position) + " \"" + text + "\"");
        }

        public static bool Button(Rect position, string text)
        {
            bool hit = Host.TakeGuiClick(position);
            Host.guiDrawn.Add("GUI Button " + Show(position) + " \"" + text + "\"");
            return hit;
        }

        public static string TextField(Rect position, string text)
        {
            if (Host.TakeGuiClick(position))
            {
                Host.guiFocus = position;
            }
            if (Host.typed != null && Host.guiFocus.HasValue && Same(Host.guiFocus.Value, position))
            {
                text = Host.ApplyTyping(text ?? string.Empty);
            }
            Host.guiDrawn.Add("GUI TextField " + Show(position) + " \"" + text + "\"");
            return text;
        }

        internal static bool Same(Rect a, Rect b)
        {
            return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
        }

        static string Show(Rect r)
        {
            return string.Format(CultureInfo.InvariantCulture, "({0},{1},{2},{3})", r.x, r.y, r.width, r.height);
        }
    }

    // Immediate-mode drawing: nothing is drawn; each finished primitive batch is listed for Host.Dump, misuse is logged.
    public static class GL
    {
        public const int LINES = 1;
        public const int QUADS = 7;

        static int mode = -1;
        static int depth;
        static bool pixelMatrix;
        static Color color = UnityEngine.Color.white;
        static readonly List<Vector3> vertices = new List<Vector3>();

        public static void PushMatrix()
        {
            depth++;
        }

        public static void PopMatrix()
        {
            if (depth == 0)
            {
                Debug.LogError("GL.PopMatrix: matrix stack is empty");
                return;
            }
            depth--;
            pixelMatrix = false;
        }

        public static void LoadPixelMatrix()
        {
            pixelMatrix = true;
        }

        public static void Begin(int m)
        {
            if (mode != -1)
            {
                Debug.LogError("GL.Begin: called again before GL.End");
            }
            mode = m;
            vertices.Clear();
        }

        public static void Color(Color c)
        {
            color = c;
        }

        public static void Vertex3(float x, float y, float z)
        {
            if (mode == -1)
            {
                Debug.LogError("GL.Vertex3: called outside GL.Begin/GL.End");
                return;
            }
            vertices.Add(new Vector3(x, y, z));
        }

        public static void End()
        {
            if (mode == -1)
            {
                Debug.LogError("GL.End: called without GL.Begin");
                return;
            }
            string line = (mode == QUADS ? "GL QUADS" : "GL LINES") + (pixelMatrix ? " pixel" : " world");
            line += string.Format(CultureInfo.InvariantCulture, " color({0},{1},{2},{3})", color.r, color.g, color.b, color.a);
            foreach (Vector3 v in vertices)
            {
                line += string.Format(CultureInfo.InvariantCulture, " ({0},{1})", v.x, v.y);
            }
            Host.guiDrawn.Add(line);
            mode = -1;
        }

        // End of frame: the GL state does not carry over to the next frame's rendering.
        internal static void ResetFrame()
        {
            mode = -1;
            depth = 0;
            pixelMatrix = false;
        }
    }
}
