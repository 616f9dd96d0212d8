// Stand-in for the ToLua runtime (tolua#): LuaClient, the file loader base, DelegateFactory and the small LuaInterface types.
// Written for this project over KeraLua (real Lua 5.4).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using LuaInterface;
using UnityEngine;

// Creates the Lua state with the loader from InitLoader, binds the wraps (LuaBinder) and runs no script of its own.
public abstract class LuaClient : MonoBehaviour
{
    public static LuaClient Instance { get; protected set; }

    protected LuaState luaState;

    public static LuaState GetMainState()
    {
        return Instance != null ? Instance.luaState : null;
    }

    protected abstract LuaFileUtils InitLoader();

    protected virtual void Awake()
    {
        Instance = this;
        luaState = new LuaState(InitLoader());
        LuaBinder.Bind(luaState);
    }

    public void RemoveDestroyed(UnityEngine.Object o)
    {
        luaState?.RemoveObject(o);
    }

    protected virtual void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
        luaState?.Dispose();
        luaState = null;
    }
}

// Builds a delegate of any delegate type whose body calls a Lua function (with `self` first when given).
public static class DelegateFactory
{
    internal sealed class Closure
    {
        public LuaFunction func;
        public LuaTable self;

        public object[] Invoke(object[] args)
        {
            if (self != null)
            {
                object[] all = new object[args.Length + 1];
                all[0] = self;
                args.CopyTo(all, 1);
                args = all;
            }
            return func.Call(args);
        }

        public static object Result(object[] results, Type t)
        {
            return LuaState.ChangeType(results != null && results.Length > 0 ? results[0] : null, t);
        }
    }

    static readonly Dictionary<Type, Func<Closure, Delegate>> makers = new Dictionary<Type, Func<Closure, Delegate>>();
    static readonly ConditionalWeakTable<Delegate, Closure> made = new ConditionalWeakTable<Delegate, Closure>();

    // The Lua function a delegate made here calls (so Lua gets its own function back), or null.
    internal static LuaFunction SourceOf(Delegate d)
    {
        Closure c;
        return made.TryGetValue(d, out c) && c.self == null ? c.func : null;
    }

    public static Delegate CreateDelegate(Type t, LuaFunction func)
    {
        return CreateDelegate(t, func, null);
    }

    public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
    {
        if (func == null)
        {
            return null;
        }
        Func<Closure, Delegate> make;
        if (!makers.TryGetValue(t, out make))
        {
            MethodInfo invoke = t.GetMethod("Invoke");
            ParameterExpression c = Expression.Parameter(typeof(Closure), "c");
            ParameterExpression[] ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression body = Expression.Call(c, typeof(Closure).GetMethod("Invoke"),
                Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object)))));
            body = invoke.ReturnType == typeof(void) ? Expression.Block(typeof(void), body)
                : Expression.Convert(Expression.Call(typeof(Closure).GetMethod("Result"), body, Expression.Constant(invoke.ReturnType)), invoke.ReturnType);
            make = Expression.Lambda<Func<Closure, Delegate>>(Expression.Lambda(t, body, ps), c).Compile();
            makers[t] = make;
        }
        Closure closure = new Closure { func = func, self = self };
        Delegate result = make(closure);
        made.AddOrUpdate(result, closure);
        return result;
    }
}

namespace LuaInterface
{
    // Reads Lua files for require (the project's LuaFileLoader); searchPaths are "?" patterns for its error message.
    public abstract class LuaFileUtils
    {
        protected List<string> searchPaths = new List<string>();

        public abstract byte[] ReadFile(string fileName);

        public abstract string FindFileError(string fileName);
    }

    public static class StringBuilderCache
    {
        public static StringBuilder Acquire()
        {
            return new StringBuilder();
        }

        public static string GetStringAndRelease(StringBuilder sb)
        {
            return sb.ToString();
        }
    }

    public static class Debugger
    {
        public static bool useLog = true;

        public static void Log(string msg)
        {
            if (useLog)
            {
                Debug.Log(msg);
            }
        }

        public static void LogWarning(string msg)
        {
            Debug.LogWarning(msg);
        }
    }

    // Lua's type codes (lua_type); the wraps compare against LUA_TFUNCTION only.
    public enum LuaTypes
    {
        LUA_TFUNCTION = 6,
    }

    // Lua's collector options (lua_gc); the game asks for a full collection only.
    public enum LuaGCOptions
    {
        LUA_GCCOLLECT = 2,
    }

    // lua_Debug, named by the project's LuaHook delegate; nothing here sets a hook.
    public struct Lua_Debug
    {
    }

    // Marks the wraps' functions as called from native code; the delegate type is not needed here.
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Method)]
    public sealed class NoToLuaAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class LuaByteBufferAttribute : Attribute
    {
    }
}
