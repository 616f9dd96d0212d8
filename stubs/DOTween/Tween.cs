// Stand-in for DOTween (DG.Tweening, DG.Tweening.Core, DG.Tweening.Plugins.Options): tweens run over game frames by a
// "[DOTween]" object. Written for this project from the calls the game makes.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening
{
    public enum AxisConstraint { None = 0, X = 2, Y = 4, Z = 8, W = 16 }

    /// <summary>
    /// DOTween's Ease goes on after InOutBounce with Flash, InFlash, OutFlash, InOutFlash and two
    /// internal values, which this stub lacks. Easing.Evaluate works out each curve's family and
    /// mode from an ease's position in this list, so the order of these values matters.
    /// </summary>
    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc,
        InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce
    }

    public enum LoopType { Restart, Yoyo, Incremental }

    // Normal and Fixed tweens advance in Update (this player loop has no physics step), Late ones in LateUpdate;
    // nothing here makes a manual update.
    public enum UpdateType { Normal, Late, Fixed, Manual }

    public enum ScrambleMode { None, All, Uppercase, Lowercase, Numerals, Custom }

    public delegate void TweenCallback();
    public delegate void TweenCallback<in T>(T value);
    public delegate float EaseFunction(float time, float duration, float overshootOrAmplitude, float period);

    // What SetAs copies from another tween or from a TweenParams. Nothing here looks tweens up by id or rewinds them,
    // and game time has no time scale, so an independent update is the same step.
    internal class TweenSettings
    {
        internal object id, target;
        internal UpdateType updateType;
        internal bool isIndependentUpdate, isRelative, isSpeedBased, autoKill = true, recyclable;
        internal Ease ease = Ease.OutQuad;
        internal EaseFunction customEase;
        internal float overshootOrAmplitude = 1.70158f, period, delay;
        internal int loops = 1;
        internal LoopType loopType;
        internal TweenCallback onStart, onPlay, onPause, onRewind, onUpdate, onStepComplete, onComplete, onKill;
        internal TweenCallback<int> onWaypointChange;   // path tweens only: none of the tweens made here has waypoints

        internal TweenSettings Clone()
        {
            return (TweenSettings)MemberwiseClone();
        }
    }

    public class TweenParams
    {
        internal TweenSettings s = new TweenSettings();
    }

    public abstract class Tween
    {
        internal TweenSettings s = new TweenSettings();
        internal float duration;
        internal double position, elapsedDelay;                 // summed in double so that N frames of 1/N s make 1 s
        internal int completedLoops;
        internal bool playing, started, complete;          // not playing: completed without autoKill

        internal abstract void Startup();                        // after the delay: read the start value, work out the change
        internal abstract float ChangeSize();                    // how far the value moves (speed-based duration)
        internal abstract void Apply(float eased, int increments);

        internal void Reset(float newDuration)
        {
            s = new TweenSettings();
            duration = newDuration;
            position = elapsedDelay = 0;
            completedLoops = 0;
            playing = true;
            started = complete = false;
        }

        internal void Advance(float dt)
        {
            if (!playing)
            {
                return;
            }
            UnityEngine.Object unityTarget = s.target as UnityEngine.Object;
            if (s.target is UnityEngine.Object && unityTarget == null)
            {
                // the target was destroyed: the tween goes away without callbacks
                DOTween.Remove(this);
                return;
            }
            if (!started)
            {
                elapsedDelay += dt;
                if (elapsedDelay < s.delay)
                {
                    return;
                }
                dt = (float)(elapsedDelay - s.delay);
                started = true;
                Startup();
                if (s.isSpeedBased)
                {
                    duration = duration > 0 ? ChangeSize() / duration : 0;
                }
                s.onStart?.Invoke();
                s.onPlay?.Invoke();
            }
            position += dt;
            int steps = 0;
            while (!complete && position >= duration)
            {
                completedLoops++;
                steps++;
                if (s.loops >= 0 && completedLoops >= s.loops)
                {
                    complete = true;
                    position = duration;
                }
                else if (duration <= 0 && s.loops < 0)
                {
                    break;                                      // endless zero-length loops: one per frame
                }
                else
                {
                    position -= duration;
                }
            }
            ApplyPosition();
            s.onUpdate?.Invoke();
            for (; steps > 0; steps--)
            {
                s.onStepComplete?.Invoke();
            }
            if (complete)
            {
                s.onComplete?.Invoke();
                if (s.autoKill)
                {
                    DOTween.Remove(this);
                    s.onKill?.Invoke();
                }
                else
                {
                    playing = false;
                    s.onPause?.Invoke();
                }
            }
        }

        internal void ApplyPosition()
        {
            int loop = complete ? completedLoops - 1 : completedLoops;
            float x = duration > 0 ? (float)Math.Min(position / duration, 1) : 1f;
            if (s.loopType == LoopType.Yoyo && loop % 2 == 1)
            {
                x = 1 - x;
            }
            float eased = s.customEase != null ? s.customEase(x, 1f, s.overshootOrAmplitude, s.period) : Easing.Evaluate(s.ease, x, s.overshootOrAmplitude, s.period);
            Apply(eased, s.loopType == LoopType.Incremental ? loop : 0);
        }
    }

    public abstract class Tweener : Tween
    {
        public abstract Tweener ChangeStartValue(object newStartValue, float newDuration = -1);
        public abstract Tweener ChangeEndValue(object newEndValue, bool snapStartValue);
        public abstract Tweener ChangeEndValue(object newEndValue, float newDuration = -1, bool snapStartValue = false);
        public abstract Tweener ChangeValues(object newStartValue, object newEndValue, float newDuration = -1);
        internal abstract void SetFrom(bool isRelative);
    }

    // Progress x in [0, 1] to eased progress. Each family has an "in" curve; "out" (but OutElastic's own) and "in-out"
    // are made from it. Elastic and Back read the amplitude/overshoot and period set with SetEase.
    internal static class Easing
    {
        internal static float Evaluate(Ease ease, float x, float overshoot, float period)
        {
            if (ease == Ease.Linear) return x;
            int e = (ease == Ease.Unset ? (int)Ease.OutQuad : (int)ease) - (int)Ease.InSine;   // OutQuad is the default ease
            int family = e / 3, mode = e % 3;
            if (mode == 0) return (float)In(family, x, overshoot, period);
            if (mode == 1) return (float)(family == 7 ? Elastic(x, overshoot, period, true) : 1 - In(family, 1 - x, overshoot, period));
            return (float)(x < 0.5 ? In(family, 2 * x, overshoot, period) / 2 : 1 - In(family, 2 - 2 * x, overshoot, period) / 2);
        }

        // families in Ease order: Sine, Quad, Cubic, Quart, Quint, Expo, Circ, Elastic, Back, Bounce
        static double In(int family, double t, double s, double period)
        {
            switch (family)
            {
                case 0: return 1 - Math.Cos(t * Math.PI / 2);
                case 5: return t == 0 ? 0 : Math.Pow(2, 10 * t - 10);
                case 6: return 1 - Math.Sqrt(1 - t * t);
                case 7: return Elastic(t, s, period, false);
                case 8: return (s + 1) * t * t * t - s * t * t;
                case 9: return 1 - BounceOut(1 - t);
                default: return Math.Pow(t, family + 1);
            }
        }

        static double Elastic(double t, double amplitude, double period, bool outward)
        {
            if (t == 0 || t == 1) return t;
            double p = period > 0 ? period : 0.3, a = Math.Max(amplitude, 1);
            double shift = p / (2 * Math.PI) * Math.Asin(1 / a), w = 2 * Math.PI / p;
            return outward ? a * Math.Pow(2, -10 * t) * Math.Sin((t - shift) * w) + 1 : -a * Math.Pow(2, 10 * (t - 1)) * Math.Sin((t - 1 - shift) * w);
        }

        static double BounceOut(double t)
        {
            const double n = 7.5625, d = 2.75;
            if (t < 1 / d) return n * t * t;
            if (t < 2 / d) { t -= 1.5 / d; return n * t * t + 0.75; }
            if (t < 2.5 / d) { t -= 2.25 / d; return n * t * t + 0.9375; }
            t -= 2.625 / d;
            return n * t * t + 0.984375;
        }
    }

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static readonly List<Tween> pool = new List<Tween>();   // killed recyclable tweens, reused by the next tween of their type
        static DOTweenComponent component;

        /// <summary>
        /// DOTween.To has overloads for float, int, Vector3, Color and more. This stub offers only
        /// Vector2 and string, and any other tween shown here has to be built through Create.
        /// </summary>
        public static TweenerCore<Vector2, Vector2, VectorOptions> To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return Create(VectorPlugin.Instance, getter, setter, endValue, duration);
        }

        public static TweenerCore<string, string, StringOptions> To(DOGetter<string> getter, DOSetter<string> setter, string endValue, float duration)
        {
            return Create(StringPlugin.Instance, getter, setter, endValue, duration);
        }

        internal static TweenerCore<T1, T2, TPlugOptions> Create<T1, T2, TPlugOptions>(TweenPlugin<T1, T2, TPlugOptions> plugin, DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration) where TPlugOptions : struct
        {
            int i = pool.FindIndex(p => p is TweenerCore<T1, T2, TPlugOptions>);
            TweenerCore<T1, T2, TPlugOptions> t = i >= 0 ? (TweenerCore<T1, T2, TPlugOptions>)pool[i] : new TweenerCore<T1, T2, TPlugOptions>();
            if (i >= 0)
            {
                pool.RemoveAt(i);
            }
            t.Setup(plugin, getter, setter, endValue, duration);
            if (component == null)
            {
                // first tween, or the old driver went with its world (Host.Reset): its tweens go too
                tweens.Clear();
                GameObject go = new GameObject("[DOTween]");
                component = go.AddComponent<DOTweenComponent>();
                UnityEngine.Object.DontDestroyOnLoad(go);
            }
            tweens.Add(t);
            return t;
        }

        internal static void Remove(Tween t)
        {
            tweens.Remove(t);
            if (t.s.recyclable)
            {
                pool.Add(t);
            }
        }

        internal static void Step(UpdateType updateType, float deltaTime)
        {
            foreach (Tween t in tweens.ToArray())
            {
                UpdateType type = t.s.updateType == UpdateType.Fixed ? UpdateType.Normal : t.s.updateType;
                if (type == updateType)
                {
                    t.Advance(deltaTime);
                }
            }
        }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    // Lives on the hidden "[DOTween]" GameObject and advances every tween each frame by game time.
    public class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            DOTween.Step(UpdateType.Normal, Time.deltaTime);
        }

        void LateUpdate()
        {
            DOTween.Step(UpdateType.Late, Time.deltaTime);
        }
    }

    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        public T2 startValue, endValue, changeValue;
        public TPlugOptions plugOptions;
        public DOGetter<T1> getter;
        public DOSetter<T1> setter;
        TweenPlugin<T1, T2, TPlugOptions> plugin;
        bool startSet;                                          // the start value was given, not read at startup

        internal void Setup(TweenPlugin<T1, T2, TPlugOptions> plugin, DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration)
        {
            Reset(duration);
            this.plugin = plugin;
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            startValue = changeValue = default(T2);
            plugOptions = default(TPlugOptions);
            startSet = false;
        }

        internal override void Startup()
        {
            if (!startSet)
            {
                startValue = plugin.ToValue(getter());
            }
            if (s.isRelative)
            {
                endValue = plugin.Add(startValue, endValue);
            }
            changeValue = plugin.Diff(endValue, startValue);
        }

        internal override float ChangeSize()
        {
            return plugin.Size(plugOptions, changeValue);
        }

        internal override void Apply(float eased, int increments)
        {
            setter(plugin.Evaluate(this, eased, increments));
        }

        internal override void SetFrom(bool isRelative)
        {
            T2 current = plugin.ToValue(getter());
            startValue = isRelative ? plugin.Add(current, endValue) : endValue;
            endValue = current;
            changeValue = plugin.Diff(endValue, startValue);
            startSet = true;
            s.isRelative = false;
            setter(plugin.Evaluate(this, 0, 0));
        }

        public override Tweener ChangeStartValue(object newStartValue, float newDuration = -1)
        {
            startValue = (T2)newStartValue;
            startSet = true;
            return Restart(newDuration);
        }

        public override Tweener ChangeEndValue(object newEndValue, bool snapStartValue)
        {
            return ChangeEndValue(newEndValue, -1, snapStartValue);
        }

        public override Tweener ChangeEndValue(object newEndValue, float newDuration = -1, bool snapStartValue = false)
        {
            endValue = (T2)newEndValue;
            if (snapStartValue)
            {
                startValue = plugin.ToValue(getter());
                startSet = true;
            }
            return Restart(newDuration);
        }

        public override Tweener ChangeValues(object newStartValue, object newEndValue, float newDuration = -1)
        {
            startValue = (T2)newStartValue;
            endValue = (T2)newEndValue;
            startSet = true;
            return Restart(newDuration);
        }

        // Back to the beginning with the new values, still playing (or paused) as before.
        Tweener Restart(float newDuration)
        {
            if (newDuration > 0)
            {
                duration = newDuration;
            }
            position = 0;
            completedLoops = 0;
            complete = false;
            if (started)
            {
                changeValue = plugin.Diff(endValue, startValue);
                ApplyPosition();
            }
            return this;
        }
    }

    // The value arithmetic of one kind of tween.
    internal abstract class TweenPlugin<T1, T2, TPlugOptions> where TPlugOptions : struct
    {
        internal abstract T2 ToValue(T1 value);
        internal abstract T2 Add(T2 a, T2 b);
        internal abstract T2 Diff(T2 end, T2 start);
        internal abstract float Size(TPlugOptions options, T2 change);
        internal abstract T1 Evaluate(TweenerCore<T1, T2, TPlugOptions> t, float eased, int increments);
    }

    internal class VectorPlugin : TweenPlugin<Vector2, Vector2, VectorOptions>
    {
        internal static readonly VectorPlugin Instance = new VectorPlugin();

        internal override Vector2 ToValue(Vector2 value) { return value; }
        internal override Vector2 Add(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        internal override Vector2 Diff(Vector2 end, Vector2 start) { return new Vector2(end.x - start.x, end.y - start.y); }

        internal override float Size(VectorOptions o, Vector2 c)
        {
            float x = o.axisConstraint == AxisConstraint.Y ? 0 : c.x;
            float y = o.axisConstraint == AxisConstraint.X ? 0 : c.y;
            return (float)Math.Sqrt(x * x + y * y);
        }

        internal override Vector2 Evaluate(TweenerCore<Vector2, Vector2, VectorOptions> t, float eased, int increments)
        {
            VectorOptions o = t.plugOptions;
            float f = increments + eased;
            float x = t.startValue.x + t.changeValue.x * f;
            float y = t.startValue.y + t.changeValue.y * f;
            if (o.snapping)
            {
                x = (float)Math.Round(x);
                y = (float)Math.Round(y);
            }
            if (o.axisConstraint == AxisConstraint.X || o.axisConstraint == AxisConstraint.Y)
            {
                Vector2 current = t.getter();
                return o.axisConstraint == AxisConstraint.X ? new Vector2(x, current.y) : new Vector2(current.x, y);
            }
            return new Vector2(x, y);
        }
    }

    // Fades (DOFade): only the alpha moves; the rest of the colour is read back at each step.
    internal class ColorPlugin : TweenPlugin<Color, Color, ColorOptions>
    {
        internal static readonly ColorPlugin Instance = new ColorPlugin();

        internal override Color ToValue(Color value) { return value; }
        internal override Color Add(Color a, Color b) { return new Color(a.r, a.g, a.b, a.a + b.a); }
        internal override Color Diff(Color end, Color start) { return new Color(0, 0, 0, end.a - start.a); }
        internal override float Size(ColorOptions o, Color c) { return Math.Abs(c.a); }

        internal override Color Evaluate(TweenerCore<Color, Color, ColorOptions> t, float eased, int increments)
        {
            Color result = t.getter();
            result.a = t.startValue.a + t.changeValue.a * (increments + eased);
            return result;
        }
    }

    // Reveals the end string over the start string; rich-text tags count as no characters; with a scramble mode the
    // part not yet revealed shows random characters.
    internal class StringPlugin : TweenPlugin<string, string, StringOptions>
    {
        internal static readonly StringPlugin Instance = new StringPlugin();
        static readonly System.Random random = new System.Random();

        internal override string ToValue(string value) { return value ?? string.Empty; }
        internal override string Add(string a, string b) { return a + b; }
        internal override string Diff(string end, string start) { return end; }

        internal override float Size(StringOptions o, string change)
        {
            int visible;
            Reveal(change ?? string.Empty, 0, o.richTextEnabled, out visible);
            return visible;
        }

        internal override string Evaluate(TweenerCore<string, string, StringOptions> t, float eased, int increments)
        {
            StringOptions o = t.plugOptions;
            string start = t.startValue ?? string.Empty, end = t.endValue ?? string.Empty;
            int endLength;
            Reveal(end, 0, o.richTextEnabled, out endLength);
            int shown = Math.Max(0, Math.Min(endLength, (int)Math.Round(endLength * eased)));
            StringBuilder sb = new StringBuilder(Reveal(end, shown, o.richTextEnabled, out endLength));
            if (o.scrambleMode != ScrambleMode.None)
            {
                string chars = ScrambleChars(o);
                for (int i = shown; i < endLength && chars.Length > 0; i++)
                {
                    sb.Append(chars[random.Next(chars.Length)]);
                }
                return sb.ToString();
            }
            int total = (int)Math.Round(start.Length + (endLength - start.Length) * eased);
            for (int i = shown; i < Math.Min(total, start.Length); i++)
            {
                sb.Append(start[i]);
            }
            return sb.ToString();
        }

        // The first n visible characters of s with its tags; visible counts all visible characters of s.
        static string Reveal(string s, int n, bool richText, out int visible)
        {
            StringBuilder sb = new StringBuilder();
            visible = 0;
            for (int i = 0; i < s.Length; i++)
            {
                int close = richText && s[i] == '<' ? s.IndexOf('>', i) : -1;
                if (close > 0)
                {
                    sb.Append(s, i, close - i + 1);
                    i = close;
                    continue;
                }
                if (visible < n)
                {
                    sb.Append(s[i]);
                }
                visible++;
            }
            return sb.ToString();
        }

        static string ScrambleChars(StringOptions o)
        {
            const string upper = "ABCDEFGHIJKLMNOPQRSTUVWXYZ", lower = "abcdefghijklmnopqrstuvwxyz", digits = "0123456789";
            switch (o.scrambleMode)
            {
                case ScrambleMode.Uppercase: return upper;
                case ScrambleMode.Lowercase: return lower;
                case ScrambleMode.Numerals: return digits;
                case ScrambleMode.Custom: return o.scrambleChars == null ? string.Empty : new string(o.scrambleChars);
                default: return upper + lower + digits;
            }
        }
    }
}

namespace DG.Tweening.Plugins.Options
{
    public struct VectorOptions
    {
        public AxisConstraint axisConstraint;
        public bool snapping;
    }

    public struct StringOptions
    {
        public bool richTextEnabled;
        public ScrambleMode scrambleMode;
        public char[] scrambleChars;
    }

    /// <summary>
    /// This struct is empty in this stub, while DOTween's ColorOptions carries an alphaOnly flag.
    /// ColorPlugin above moves only the alpha, whatever the options hold.
    /// </summary>
    public struct ColorOptions
    {
    }
}
