// Stand-in for DOTween (DG.Tweening): the settings extensions and the uGUI DOFade shortcut. Written for this project.
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        /// <summary>
        /// Every setter here writes straight into t.s. DOTween's own setters first return the tween
        /// unchanged when it is null or no longer active; here a null tween throws
        /// NullReferenceException.
        /// </summary>
        static T Set<T>(T t, Action<TweenSettings> change) where T : Tween
        {
            change(t.s);
            return t;
        }

        public static T SetAutoKill<T>(this T t) where T : Tween { return Set(t, s => s.autoKill = true); }
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween { return Set(t, s => s.autoKill = autoKillOnCompletion); }
        public static T SetId<T>(this T t, object id) where T : Tween { return Set(t, s => s.id = id); }
        public static T SetTarget<T>(this T t, object target) where T : Tween { return Set(t, s => s.target = target); }
        /// <summary>
        /// As in DOTween, 0 becomes 1. Values below -1, however, are stored as given, where DOTween
        /// turns them into -1 (infinite).
        /// </summary>
        public static T SetLoops<T>(this T t, int loops) where T : Tween { return Set(t, s => s.loops = loops == 0 ? 1 : loops); }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { return Set(t, s => { s.loops = loops == 0 ? 1 : loops; s.loopType = loopType; }); }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { return Set(t, s => { s.ease = ease; s.customEase = null; }); }
        public static T SetEase<T>(this T t, Ease ease, float overshoot) where T : Tween { return Set(t, s => { s.ease = ease; s.customEase = null; s.overshootOrAmplitude = overshoot; }); }
        public static T SetEase<T>(this T t, Ease ease, float amplitude, float period) where T : Tween { return Set(t, s => { s.ease = ease; s.customEase = null; s.overshootOrAmplitude = amplitude; s.period = period; }); }
        public static T SetEase<T>(this T t, EaseFunction customEase) where T : Tween { return Set(t, s => s.customEase = customEase); }

        // The engine stand-in's AnimationCurve holds no keys, so there is no curve to follow.
        public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween
        {
            // DOTween uses the curve as the ease; this stub throws on every call instead.
            throw new NotSupportedException("SetEase(AnimationCurve): the stand-in AnimationCurve has no keys");
        }

        public static T SetRecyclable<T>(this T t) where T : Tween { return Set(t, s => s.recyclable = true); }
        public static T SetRecyclable<T>(this T t, bool recyclable) where T : Tween { return Set(t, s => s.recyclable = recyclable); }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { return Set(t, s => s.isIndependentUpdate = isIndependentUpdate); }
        public static T SetUpdate<T>(this T t, UpdateType updateType) where T : Tween { return Set(t, s => s.updateType = updateType); }
        public static T SetUpdate<T>(this T t, UpdateType updateType, bool isIndependentUpdate) where T : Tween { return Set(t, s => { s.updateType = updateType; s.isIndependentUpdate = isIndependentUpdate; }); }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { return Set(t, s => s.delay = delay); }
        public static T SetRelative<T>(this T t) where T : Tween { return Set(t, s => s.isRelative = true); }
        public static T SetRelative<T>(this T t, bool isRelative) where T : Tween { return Set(t, s => s.isRelative = isRelative); }
        public static T SetSpeedBased<T>(this T t) where T : Tween { return Set(t, s => s.isSpeedBased = true); }
        public static T SetSpeedBased<T>(this T t, bool isSpeedBased) where T : Tween { return Set(t, s => s.isSpeedBased = isSpeedBased); }
        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween { return Set(t, s => s.onStart = action); }
        public static T OnPlay<T>(this T t, TweenCallback action) where T : Tween { return Set(t, s => s.onPlay = action); }
        public static T OnPause<T>(this T t, TweenCallback action) where T : Tween { return Set(t, s => s.onPause = action); }
        public static T OnRewind<T>(this T t, TweenCallback action) where T : Tween { return Set(t, s => s.onRewind = action); }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { return Set(t, s => s.onUpdate = action); }
        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween { return Set(t, s => s.onStepComplete = action); }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { return Set(t, s => s.onComplete = action); }
        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween { return Set(t, s => s.onKill = action); }
        public static T OnWaypointChange<T>(this T t, TweenCallback<int> action) where T : Tween { return Set(t, s => s.onWaypointChange = action); }

        public static T SetAs<T>(this T t, Tween asTween) where T : Tween
        {
            t.s = asTween.s.Clone();
            return t;
        }

        public static T SetAs<T>(this T t, TweenParams tweenParams) where T : Tween
        {
            t.s = tweenParams.s.Clone();
            return t;
        }

        // The value jumps to the given end value now and tweens back to where it was.
        public static T From<T>(this T t) where T : Tweener { return From(t, false); }

        public static T From<T>(this T t, bool isRelative) where T : Tweener
        {
            t.SetFrom(isRelative);
            return t;
        }

        public static Tweener SetOptions(this TweenerCore<Vector2, Vector2, VectorOptions> t, bool snapping)
        {
            t.plugOptions.snapping = snapping;
            return t;
        }

        public static Tweener SetOptions(this TweenerCore<Vector2, Vector2, VectorOptions> t, AxisConstraint axisConstraint, bool snapping = false)
        {
            t.plugOptions.axisConstraint = axisConstraint;
            t.plugOptions.snapping = snapping;
            return t;
        }

        public static Tweener SetOptions(this TweenerCore<string, string, StringOptions> t, bool richTextEnabled, ScrambleMode scrambleMode = ScrambleMode.None, string scrambleChars = null)
        {
            t.plugOptions.richTextEnabled = richTextEnabled;
            t.plugOptions.scrambleMode = scrambleMode;
            t.plugOptions.scrambleChars = scrambleChars == null ? null : scrambleChars.ToCharArray();
            return t;
        }
    }

    public static class DOTweenModuleUI
    {
        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Image target, float endValue, float duration)
        {
            return Fade(target, endValue, duration);
        }

        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Text target, float endValue, float duration)
        {
            return Fade(target, endValue, duration);
        }

        static TweenerCore<Color, Color, ColorOptions> Fade(Graphic target, float endValue, float duration)
        {
            return DOTween.Create(ColorPlugin.Instance, () => target.color, c => target.color = c, new Color(0, 0, 0, endValue), duration).SetTarget(target);
        }
    }
}
