// Stand-in for the Unity engine (UnityEngine): Input, KeyCode, IMGUI (GUI) and GL, fed by the host's input script (HostInput.cs). Written for this project; no renderer.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    // The keys the code reads.
    public enum KeyCode
    {
        Escape = 27,
        A = 97,
        D = 100,
        S = 115,
        W = 119,
        Delete = 127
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

        // "Mouse X"/"Mouse Y" are this frame's mouse movement (sensitivity 0.1) plus any scripted value; a scripted
        // axis (e.g. "Mouse ScrollWheel") lasts one frame.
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
            if (Host.typed != null && Equals(Host.guiFocus, position))
            {
                text = Host.ApplyTyping(text ?? string.Empty);
            }
            Host.guiDrawn.Add("GUI TextField " + Show(position) + " \"" + text + "\"");
            return text;
        }

        static string Show(Rect r)
        {
            return string.Format(CultureInfo.InvariantCulture, "({0},{1},{2},{3})", r.x, r.y, r.width, r.height);
        }
    }

    // Immediate-mode drawing: nothing is drawn; each finished primitive batch is listed for Host.Dump.
    public static class GL
    {
        public const int LINES = 1;
        public const int QUADS = 7;

        static int mode;
        static bool pixelMatrix;    // the only matrix state: pixel or world coordinates
        static readonly Stack<bool> saved = new Stack<bool>();
        static Color color = UnityEngine.Color.white;
        static readonly List<Vector3> vertices = new List<Vector3>();

        public static void PushMatrix()
        {
            saved.Push(pixelMatrix);
        }

        public static void PopMatrix()
        {
            pixelMatrix = saved.Pop();
        }

        public static void LoadPixelMatrix()
        {
            pixelMatrix = true;
        }

        public static void Begin(int m)
        {
            mode = m;
            vertices.Clear();
        }

        public static void Color(Color c)
        {
            color = c;
        }

        public static void Vertex3(float x, float y, float z)
        {
            vertices.Add(new Vector3(x, y, z));
        }

        public static void End()
        {
            string line = (mode == QUADS ? "GL QUADS" : "GL LINES") + (pixelMatrix ? " pixel" : " world");
            line += string.Format(CultureInfo.InvariantCulture, " color({0},{1},{2},{3})", color.r, color.g, color.b, color.a);
            foreach (Vector3 v in vertices)
            {
                line += string.Format(CultureInfo.InvariantCulture, " ({0},{1})", v.x, v.y);
            }
            Host.guiDrawn.Add(line);
        }

        // End of frame: the matrix state does not carry over to the next frame's rendering (OnPostRender may return
        // between PushMatrix and PopMatrix).
        internal static void ResetFrame()
        {
            saved.Clear();
            pixelMatrix = false;
        }
    }
}
