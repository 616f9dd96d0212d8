// Stand-in for the Unity engine (UnityEngine): coroutines and yield instructions, run by the player loop in game time.
// Written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal string method;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();   // nested IEnumerators, innermost on top
        internal object wait;
        internal int waitFrame;
        internal double resumeAt;
        internal bool done;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Unlike Unity's, this class is not an IEnumerator, so a coroutine that yields it does not
    /// step into it; the runner checks keepWaiting each frame instead.
    /// </summary>
    public abstract class CustomYieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    public class AsyncOperation
    {
        internal AsyncOperation()
        {
        }

        public bool isDone { get; private set; }

        // A scene loaded in the background (LoadSceneAsync) gets ready over frames up to 0.9, then activates (1).
        public float progress => isDone ? 1f : prepared;

        internal bool background;
        internal float prepared;

        internal void Finish() => isDone = true;
    }

    public static partial class Host
    {
        static readonly List<Coroutine> coroutines = new List<Coroutine>();

        // Runs the routine at once up to its first yield, as Unity does.
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { owner = owner, method = method };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (Coroutine co in coroutines)
            {
                co.done |= co.owner == owner && which(co);
            }
        }

        // Advances the coroutine to its next wait; a yielded IEnumerator runs nested, at once.
        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                if (co.stack.Count == 0)
                {
                    co.done = true;
                    return;
                }
                IEnumerator e = co.stack.Peek();
                bool more;
                try
                {
                    more = e.MoveNext();
                }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                    co.done = true;
                    return;
                }
                if (!more)
                {
                    co.stack.Pop();
                    continue;
                }
                object y = e.Current;
                if (y is IEnumerator nested)
                {
                    co.stack.Push(nested);
                    continue;
                }
                co.wait = y;
                co.waitFrame = inFrame ? frameCount : frameCount - 1;
                if (y is WaitForSeconds w)
                {
                    co.resumeAt = time + w.seconds;
                }
                return;
            }
        }

        // A wait is never over in the frame it began.
        static bool Ready(Coroutine co)
        {
            if (co.waitFrame == frameCount)
            {
                return false;
            }
            switch (co.wait)
            {
                case WaitForSeconds _:
                    return time >= co.resumeAt - 1e-6;
                case AsyncOperation a:
                    return a.isDone;
                case CustomYieldInstruction c:
                    return !c.keepWaiting;
                case Coroutine c:
                    return c.done;
                default:
                    return true;
            }
        }

        // Resumes every coroutine whose wait is over; true when one still waits on a CustomYieldInstruction (WWW).
        static bool RunCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (!co.done && Ready(co))
                {
                    Step(co);
                }
            }
            coroutines.RemoveAll(c => c.done);
            return coroutines.Any(c => c.wait is CustomYieldInstruction y && y.keepWaiting);
        }
    }
}
