/*
 * Gives Lua plain static methods that take a Tween (or Tweener) as their first argument and return
 * it, so a script can chain settings without calling DOTween's generic extension methods. None of
 * these methods is declared with this, so inside each body t.X(...) binds to DOTween's own
 * extension method and not back to itself. Each method returns what DOTween returns, which is the
 * same tween it was given. Nothing is stored here, and the order of calls matters only as it does
 * in DOTween.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 给Lua导出用的Tween设置：非泛型版本，转给DOTween的TweenSettingsExtensions。
/// </summary>
public static class DoTweenExtensions
{
    /// <summary>
    /// With no flag, speed-based mode is turned on, and DOTween then reads the tween's duration as
    /// units per second instead of seconds.
    /// </summary>
    public static Tween SetSpeedBased(Tween t)
    {
        return t.SetSpeedBased();
    }

    public static Tween SetSpeedBased(Tween t, bool isSpeedBased)
    {
        return t.SetSpeedBased(isSpeedBased);
    }

    public static Tween SetRelative(Tween t)
    {
        return t.SetRelative();
    }

    public static Tween SetRelative(Tween t, bool isRelative)
    {
        return t.SetRelative(isRelative);
    }

    public static Tween SetDelay(Tween t, float delay)
    {
        return t.SetDelay(delay);
    }

    /// <summary>
    /// Takes a Tweener because DOTween offers From only on tweeners; the tween then runs from the
    /// given value to the current one.
    /// </summary>
    public static Tweener From(Tweener t)
    {
        return t.From();
    }

    public static Tweener From(Tweener t, bool isRelative)
    {
        return t.From(isRelative);
    }

    /// <summary>
    /// Copies the settings of another tween, or of a TweenParams object in the next overload, onto
    /// t.
    /// </summary>
    public static Tween SetAs(Tween t, Tween asTween)
    {
        return t.SetAs(asTween);
    }

    public static Tween SetAs(Tween t, TweenParams tweenParams)
    {
        return t.SetAs(tweenParams);
    }

    public static Tween OnWaypointChange(Tween t, TweenCallback<int> action)
    {
        return t.OnWaypointChange(action);
    }

    public static Tween OnKill(Tween t, TweenCallback action)
    {
        return t.OnKill(action);
    }

    public static Tween OnComplete(Tween t, TweenCallback action)
    {
        return t.OnComplete(action);
    }

    public static Tween OnStepComplete(Tween t, TweenCallback action)
    {
        return t.OnStepComplete(action);
    }

    public static Tween OnUpdate(Tween t, TweenCallback action)
    {
        return t.OnUpdate(action);
    }

    public static Tween OnRewind(Tween t, TweenCallback action)
    {
        return t.OnRewind(action);
    }

    public static Tween OnPause(Tween t, TweenCallback action)
    {
        return t.OnPause(action);
    }

    public static Tween OnPlay(Tween t, TweenCallback action)
    {
        return t.OnPlay(action);
    }

    public static Tween OnStart(Tween t, TweenCallback action)
    {
        return t.OnStart(action);
    }

    /// <summary>
    /// When isIndependentUpdate is true, DOTween ignores Time.timeScale for this tween.
    /// </summary>
    public static Tween SetUpdate(Tween t, bool isIndependentUpdate)
    {
        return t.SetUpdate(isIndependentUpdate);
    }

    public static Tween SetUpdate(Tween t, UpdateType updateType)
    {
        return t.SetUpdate(updateType);
    }

    public static Tween SetUpdate(Tween t, UpdateType updateType, bool isIndependentUpdate)
    {
        return t.SetUpdate(updateType, isIndependentUpdate);
    }

    public static Tween SetRecyclable(Tween t)
    {
        return t.SetRecyclable();
    }

    public static Tween SetRecyclable(Tween t, bool recyclable)
    {
        return t.SetRecyclable(recyclable);
    }

    public static Tween SetEase(Tween t, Ease ease)
    {
        return t.SetEase(ease);
    }

    public static Tween SetEase(Tween t, AnimationCurve animCurve)
    {
        return t.SetEase(animCurve);
    }

    public static Tween SetEase(Tween t, EaseFunction customEase)
    {
        return t.SetEase(customEase);
    }

    /// <summary>
    /// The overshoot form is used by Back eases, and the amplitude and period form by Elastic
    /// eases.
    /// </summary>
    public static Tween SetEase(Tween t, Ease ease, float overshoot)
    {
        return t.SetEase(ease, overshoot);
    }

    public static Tween SetEase(Tween t, Ease ease, float amplitude, float period)
    {
        return t.SetEase(ease, amplitude, period);
    }

    /// <summary>
    /// In DOTween a loops value of -1 means endless loops; LoopType chooses between Restart, Yoyo
    /// and Incremental.
    /// </summary>
    public static Tween SetLoops(Tween t, int loops)
    {
        return t.SetLoops(loops);
    }

    public static Tween SetLoops(Tween t, int loops, LoopType loopType)
    {
        return t.SetLoops(loops, loopType);
    }

    public static Tween SetTarget(Tween t, object target)
    {
        return t.SetTarget(target);
    }

    public static Tween SetId(Tween t, object id)
    {
        return t.SetId(id);
    }

    /// <summary>
    /// With no flag, auto-kill is turned on, so DOTween kills the tween once it completes.
    /// </summary>
    public static Tween SetAutoKill(Tween t)
    {
        return t.SetAutoKill();
    }

    public static Tween SetAutoKill(Tween t, bool autoKillOnCompletion)
    {
        return t.SetAutoKill(autoKillOnCompletion);
    }
}
