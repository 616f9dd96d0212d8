// Stand-in for the Unity engine: the input device half of Host (keyboard, mouse, axes, pointer clicks on UI objects,
// IMGUI clicks and typing, the text "screen" dump). Written for this project.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static partial class Host
    {
        // Scripted input waits in this queue; each frame makes the next one event current (so "mouse down", "move",
        // "mouse up" are three frames, and a click on a text field comes before the typing into it).
        static readonly Queue<Action> inputQueue = new Queue<Action>();
        static List<string> lastScreen = new List<string>();

        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static readonly bool[] mouseHeld = new bool[3], mouseDown = new bool[3], mouseUp = new bool[3];
        internal static Vector3 mousePosition;
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static Vector2? guiClick;
        internal static Rect? guiFocus;
        internal static string typed;
        internal static List<string> guiDrawn = new List<string>();

        public static void KeyDown(KeyCode key)
        {
            inputQueue.Enqueue(() => keysDown.Add(key));
        }

        public static void Click(string gameObjectName)
        {
            inputQueue.Enqueue(() => DeliverClick(gameObjectName));
        }

        public static void Mouse(int button, bool down, float x, float y)
        {
            inputQueue.Enqueue(() =>
            {
                MoveTo(x, y);
                if (mouseHeld[button] != down)
                {
                    mouseHeld[button] = down;
                    (down ? mouseDown : mouseUp)[button] = true;
                }
            });
        }

        public static void MoveMouse(float x, float y)
        {
            inputQueue.Enqueue(() => MoveTo(x, y));
        }

        public static void SetAxis(string name, float value)
        {
            inputQueue.Enqueue(() => axes[name] = value);
        }

        public static void GuiClick(float x, float y)
        {
            inputQueue.Enqueue(() => guiClick = new Vector2(x, y));
        }

        // Typed into the focused GUI.TextField (focus: the last GUI click inside it); '\b' deletes a character.
        public static void Type(string text)
        {
            inputQueue.Enqueue(() => typed = text);
        }

        // The "screen": every active GameObject's path with the text of its Text components, then the IMGUI controls
        // and GL batches of the last frame.
        public static string Dump()
        {
            StringBuilder sb = new StringBuilder();
            foreach (GameObject go in AllObjects())
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                sb.Append(go.path);
                foreach (UI.Text text in go.GetComponents<UI.Text>())
                {
                    if (text.enabled)
                    {
                        sb.Append(" \"").Append(text.text.Replace("\n", "\\n")).Append('"');
                    }
                }
                sb.Append('\n');
            }
            foreach (string line in lastScreen)
            {
                sb.Append(line).Append('\n');
            }
            return sb.ToString();
        }

        static void MoveTo(float x, float y)
        {
            AddAxis("Mouse X", (x - mousePosition.x) * 0.1f);
            AddAxis("Mouse Y", (y - mousePosition.y) * 0.1f);
            mousePosition = new Vector3(x, y, 0);
        }

        static void AddAxis(string name, float delta)
        {
            float v;
            axes.TryGetValue(name, out v);
            axes[name] = v + delta;
        }

        // Pointer down, up and click, in that order, to every component of the named active GameObject that handles them.
        static void DeliverClick(string name)
        {
            GameObject target = null;
            foreach (GameObject go in AllObjects())
            {
                if (go.activeInHierarchy && go.name == name)
                {
                    target = go;
                    break;
                }
            }
            if (target == null)
            {
                Debug.LogWarning("Click: no active GameObject named " + name);
                return;
            }
            BoxCollider collider = target.GetComponent<BoxCollider>();
            if (collider != null && !collider.enabled)
            {
                Debug.LogWarning("Click: " + name + " has its collider off");
                return;
            }
            PointerEventData data = new PointerEventData();
            Component[] components = target.GetComponents<Component>();
            bool handled = Deliver<IPointerDownHandler>(components, h => h.OnPointerDown(data))
                | Deliver<IPointerUpHandler>(components, h => h.OnPointerUp(data))
                | Deliver<IPointerClickHandler>(components, h => h.OnPointerClick(data));
            if (!handled)
            {
                Debug.LogWarning("Click: " + name + " has no pointer handler");
            }
        }

        // As Unity's event system: only live, enabled handlers get the event; an exception is logged, not thrown.
        static bool Deliver<T>(Component[] components, Action<T> send) where T : class
        {
            bool any = false;
            foreach (Component c in components)
            {
                T handler = c as T;
                Behaviour b = c as Behaviour;
                if (handler == null || !c || (b != null && !b.isActiveAndEnabled))
                {
                    continue;
                }
                any = true;
                try
                {
                    send(handler);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
            return any;
        }

        internal static bool TakeGuiClick(Rect r)
        {
            if (!guiClick.HasValue)
            {
                return false;
            }
            Vector2 p = guiClick.Value;
            if (p.x < r.x || p.x >= r.x + r.width || p.y < r.y || p.y >= r.y + r.height)
            {
                return false;
            }
            guiClick = null;
            return true;
        }

        internal static string ApplyTyping(string text)
        {
            StringBuilder sb = new StringBuilder(text);
            foreach (char ch in typed)
            {
                if (ch == '\b')
                {
                    if (sb.Length > 0)
                    {
                        sb.Length--;
                    }
                }
                else
                {
                    sb.Append(ch);
                }
            }
            typed = null;
            return sb.ToString();
        }

        static partial void BeginFrameInput()
        {
            if (inputQueue.Count > 0)
            {
                inputQueue.Dequeue()();
            }
        }

        static partial void EndFrameInput()
        {
            if (guiClick.HasValue)
            {
                guiFocus = null;
            }
            if (typed != null)
            {
                Debug.LogWarning("Type: no focused GUI.TextField took \"" + typed + "\"");
            }
            keysDown.Clear();
            Array.Clear(mouseDown, 0, 3);
            Array.Clear(mouseUp, 0, 3);
            guiClick = null;
            typed = null;
            axes.Clear();
            lastScreen = guiDrawn;
            guiDrawn = new List<string>();
            GL.ResetFrame();
        }

        static partial void ResetInput()
        {
            inputQueue.Clear();
            Array.Clear(mouseHeld, 0, 3);
            mousePosition = new Vector3(0, 0, 0);
            guiFocus = null;
            typed = null;
            guiDrawn.Clear();
            EndFrameInput();    // clears the per-frame state and the last frame's IMGUI list
        }
    }
}
