/*
 * Wraps UnityEngine.Debug with static overloads. Log overloads and LogWarning(string) print only
 * while EnableLog is true, and the error overloads print whatever it is set to. The overloads that
 * take a context object do not pass it to Unity; they append the object's name in parentheses
 * instead. Most overloads route to a few base calls, so a change to filtering belongs in those.
 */
using UnityEngine;

/// <summary>
/// 日志：Log/LogWarning/LogFormat 受 EnableLog 控制，错误总是输出
/// </summary>
public class Debuger
{
    /// <summary>
    /// A static switch shared by all callers; false silences info and warnings only.
    /// </summary>
    public static bool EnableLog = true;

    public static void Log(object message)
    {
        if (EnableLog)
        {
            Debug.Log(message);
        }
    }

    public static void Log(string message)
    {
        Log((object)message);
    }

    public static void Log(object message, Object context)
    {
        Log(WithContext(message, context));
    }

    /// <summary>
    /// string.Format runs only when enabled, and it throws FormatException when a brace in the
    /// format is unbalanced.
    /// </summary>
    public static void Log(string format, params object[] args)
    {
        if (EnableLog)
        {
            Debug.Log(string.Format(format, args));
        }
    }

    public static void Log(string message, Color color)
    {
        if (EnableLog)
        {
            // Adds a rich-text colour tag: Color.red gives "<color=#ff0000ff>message</color>".
            Debug.Log(string.Format("<color=#{0}>{1}</color>", ToHex(color), message));
        }
    }

    public static void LogFormat(string format, params object[] args)
    {
        Log(format, args);
    }

    public static void LogWarning(string message)
    {
        if (EnableLog)
        {
            Debug.LogWarning(message);
        }
    }

    public static void LogWarning(string format, params object[] args)
    {
        // The string is formatted before the EnableLog check, so this cost is paid even when
        // warnings are off.
        LogWarning(string.Format(format, args));
    }

    public static void LogError(object message)
    {
        Debug.LogError(message);
    }

    public static void LogError(string message)
    {
        Debug.LogError(message);
    }

    public static void LogError(object message, Object context)
    {
        Debug.LogError(WithContext(message, context));
    }

    public static void LogError(string format, params object[] args)
    {
        Debug.LogError(string.Format(format, args));
    }

    public static void LogErrorFormat(string format, params object[] args)
    {
        LogError(format, args);
    }

    public static void LogErrorFormat(Object context, string format, params object[] args)
    {
        // The cast to object selects the (object, Object) overload instead of the params-format
        // one.
        LogError((object)string.Format(format, args), context);
    }

    private static string WithContext(object message, Object context)
    {
        // message + "" turns a null message into an empty string instead of throwing.
        return context == null ? message + "" : message + " (" + context.name + ")";
    }

    private static string ToHex(Color color)
    {
        return string.Format("{0:x2}{1:x2}{2:x2}{3:x2}", ToByte(color.r), ToByte(color.g), ToByte(color.b), ToByte(color.a));
    }

    private static int ToByte(float value)
    {
        // Clamps and rounds: 0.5 gives 127.5 + 0.5 = 128, and 1 gives 255.
        return (int)(Mathf.Clamp01(value) * 255f + 0.5f);
    }
}
