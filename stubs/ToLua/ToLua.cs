// Stand-in for the ToLua runtime (tolua#, LuaInterface): value conversion between C# and Lua (ToLua, TypeChecker, LuaDLL).
// Written for this project over KeraLua (real Lua 5.4). The check helpers throw C# exceptions, never Lua errors.
using System;
using System.Globalization;
using System.Text;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public partial class LuaState
    {
        internal static void PushString(Lua l, string s)
        {
            if (s == null)
            {
                l.PushNil();
            }
            else
            {
                l.PushBuffer(Encoding.UTF8.GetBytes(s));
            }
        }

        // Strings and numbers as text (numbers in Lua's own format, without converting the stack slot); else null.
        internal static string ToStr(Lua l, int idx)
        {
            LuaType t = l.Type(idx);
            if (t == LuaType.Number)
            {
                l.PushCopy(idx);
                string s = Encoding.UTF8.GetString(l.ToBuffer(-1, false));
                l.Pop(1);
                return s;
            }
            return t == LuaType.String ? Encoding.UTF8.GetString(l.ToBuffer(idx, false)) : null;
        }

        internal void Push(Lua l, object o)
        {
            switch (o)
            {
                case null:
                    l.PushNil();
                    break;
                case string s:
                    PushString(l, s);
                    break;
                case bool b:
                    l.PushBoolean(b);
                    break;
                case Enum _:
                    PushObject(l, o);
                    break;
                case int or long or short or byte or sbyte or ushort or uint or char:
                    l.PushInteger(Convert.ToInt64(o));
                    break;
                case ulong u:
                    l.PushInteger((long)u);
                    break;
                case float or double or decimal:
                    l.PushNumber(Convert.ToDouble(o));
                    break;
                case Vector2 v:
                    PushFields(l, vector2Ref, "x", v.x, "y", v.y);
                    break;
                case Color c:
                    PushFields(l, colorRef, "r", c.r, "g", c.g, "b", c.b, "a", c.a);
                    break;
                case LuaBaseRef r:
                    r.PushRef(l);
                    break;
                case Delegate d when DelegateFactory.SourceOf(d) is LuaFunction f:
                    f.PushRef(l);
                    break;
                default:
                    PushObject(l, o);
                    break;
            }
        }

        void PushFields(Lua l, int metaRef, params object[] kv)
        {
            l.CreateTable(0, kv.Length / 2);
            for (int i = 0; i < kv.Length; i += 2)
            {
                PushString(l, (string)kv[i]);
                l.PushNumber(Convert.ToDouble(kv[i + 1]));
                l.RawSet(-3);
            }
            l.RawGetInteger(LuaRegistry.Index, metaRef);
            l.SetMetaTable(-2);
        }

        static double Field(Lua l, int idx, string key)
        {
            PushString(l, key);
            l.RawGet(idx);
            double d = l.ToNumber(-1);
            l.Pop(1);
            return d;
        }

        static bool HasNumbers(Lua l, int idx, params string[] keys)
        {
            foreach (string k in keys)
            {
                PushString(l, k);
                bool ok = l.RawGet(idx) == LuaType.Number;
                l.Pop(1);
                if (!ok)
                {
                    return false;
                }
            }
            return true;
        }

        bool HasMeta(Lua l, int idx, int metaRef)
        {
            if (!l.GetMetaTable(idx))
            {
                return false;
            }
            l.RawGetInteger(LuaRegistry.Index, metaRef);
            bool same = l.RawEqual(-1, -2);
            l.Pop(2);
            return same;
        }

        internal static Vector2 TableToVector2(Lua l, int idx)
        {
            idx = l.AbsIndex(idx);
            return new Vector2((float)Field(l, idx, "x"), (float)Field(l, idx, "y"));
        }

        internal static Color TableToColor(Lua l, int idx)
        {
            idx = l.AbsIndex(idx);
            double a = HasNumbers(l, idx, "a") ? Field(l, idx, "a") : 1;
            return new Color((float)Field(l, idx, "r"), (float)Field(l, idx, "g"), (float)Field(l, idx, "b"), (float)a);
        }

        internal object ToObject(Lua l, int idx)
        {
            switch (l.Type(idx))
            {
                case LuaType.Boolean:
                    return l.ToBoolean(idx);
                case LuaType.Number:
                    return l.IsInteger(idx) ? l.ToInteger(idx) : (object)l.ToNumber(idx);
                case LuaType.String:
                    return ToStr(l, idx);
                case LuaType.UserData:
                    return ObjectAt(l, idx);
                case LuaType.Table:
                    if (HasMeta(l, idx, vector2Ref))
                    {
                        return TableToVector2(l, idx);
                    }
                    if (HasMeta(l, idx, colorRef))
                    {
                        return TableToColor(l, idx);
                    }
                    return new LuaTable(this, MakeRef(l, idx));
                case LuaType.Function:
                    return new LuaFunction(this, MakeRef(l, idx));
                default:
                    return null;
            }
        }

        internal static LuaException ArgError(Lua l, int idx, Type expected)
        {
            string name = expected == typeof(string) ? "string" : expected == typeof(bool) ? "boolean"
                : expected.IsPrimitive ? "number" : expected.Name;
            return new LuaException(string.Format("{0} expected, got {1}", name, l.TypeName(idx)), idx);
        }

        internal object CheckObject(Lua l, int idx, Type t)
        {
            LuaType lt = l.Type(idx);
            if (t == typeof(object))
            {
                return ToObject(l, idx);
            }
            if (lt == LuaType.Number && t.IsEnum)
            {
                return Enum.ToObject(t, l.IsInteger(idx) ? l.ToInteger(idx) : (long)l.ToNumber(idx));
            }
            if (lt == LuaType.Table && t == typeof(LuaTable))
            {
                return new LuaTable(this, MakeRef(l, idx));
            }
            if (lt == LuaType.Table && t == typeof(Vector2) && HasNumbers(l, l.AbsIndex(idx), "x", "y"))
            {
                return TableToVector2(l, idx);
            }
            if (lt == LuaType.Table && t == typeof(Color) && HasNumbers(l, l.AbsIndex(idx), "r", "g", "b"))
            {
                return TableToColor(l, idx);
            }
            if (lt == LuaType.Table && t.IsArray)
            {
                return TableToArray(l, idx, t.GetElementType());
            }
            if (lt == LuaType.Function && typeof(Delegate).IsAssignableFrom(t))
            {
                return DelegateFactory.CreateDelegate(t, new LuaFunction(this, MakeRef(l, idx)));
            }
            object o = ToObject(l, idx);
            if (o == null && (lt == LuaType.Nil || lt == LuaType.None || lt == LuaType.UserData)
                && (!t.IsValueType || Nullable.GetUnderlyingType(t) != null))
            {
                return null;
            }
            if (o != null && t.IsInstanceOfType(o))
            {
                return o;
            }
            if (lt == LuaType.Number && (t.IsPrimitive || t == typeof(decimal)) && t != typeof(bool))
            {
                return Convert.ChangeType(o, t, CultureInfo.InvariantCulture);
            }
            (o as LuaBaseRef)?.Dispose();
            throw ArgError(l, idx, t);
        }

        internal Array TableToArray(Lua l, int idx, Type elem)
        {
            idx = l.AbsIndex(idx);
            int n = l.RawLen(idx);
            Array a = Array.CreateInstance(elem, n);
            for (int i = 0; i < n; i++)
            {
                l.RawGetInteger(idx, i + 1);
                try
                {
                    a.SetValue(CheckObject(l, l.GetTop(), elem), i);
                }
                finally
                {
                    l.Pop(1);
                }
            }
            return a;
        }

        internal bool CheckType(Lua l, int idx, Type t)
        {
            if (t == typeof(object))
            {
                return true;
            }
            switch (l.Type(idx))
            {
                case LuaType.None:
                case LuaType.Nil:
                    return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
                case LuaType.Number:
                    // a number with a fraction is not an integer: overloads taking int and float are told apart
                    bool whole = l.IsInteger(idx) || Math.Floor(l.ToNumber(idx)) == l.ToNumber(idx);
                    return (t.IsPrimitive && t != typeof(bool) && (whole || t == typeof(float) || t == typeof(double))) || t == typeof(decimal);
                case LuaType.String:
                    return t == typeof(string);
                case LuaType.Boolean:
                    return t == typeof(bool);
                case LuaType.Function:
                    return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
                case LuaType.Table:
                    return t == typeof(LuaTable) || t.IsArray
                        || (t == typeof(Vector2) && HasNumbers(l, l.AbsIndex(idx), "x", "y"))
                        || (t == typeof(Color) && HasNumbers(l, l.AbsIndex(idx), "r", "g", "b"));
                case LuaType.UserData:
                    object o = ObjectAt(l, idx);
                    return o == null ? !t.IsValueType : t.IsInstanceOfType(o);
                default:
                    return false;
            }
        }

        // A Lua answer (number, table, ...) as the C# type a delegate or caller needs.
        internal static object ChangeType(object v, Type t)
        {
            if (v == null)
            {
                return t.IsValueType ? Activator.CreateInstance(t) : null;
            }
            if (t.IsInstanceOfType(v))
            {
                return v;
            }
            if (t.IsEnum)
            {
                return Enum.ToObject(t, Convert.ToInt64(v, CultureInfo.InvariantCulture));
            }
            if (v is LuaTable tbl && (t == typeof(Vector2) || t == typeof(Color)))
            {
                Lua l = tbl.State.lua;
                tbl.PushRef(l);
                object o = t == typeof(Vector2) ? TableToVector2(l, -1) : (object)TableToColor(l, -1);
                l.Pop(1);
                return o;
            }
            return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }
    }

    public static class ToLua
    {
        public static void Push(IntPtr L, object obj)
        {
            LuaState.Get(L, out Lua l).Push(l, obj);
        }

        public static void PushObject(IntPtr L, object o)
        {
            LuaState.Get(L, out Lua l).Push(l, o);
        }

        public static void PushValue(IntPtr L, ValueType v)
        {
            LuaState.Get(L, out Lua l).Push(l, v);
        }

        public static void SetBack(IntPtr L, int stackPos, object o)
        {
            LuaState.Get(L, out Lua l).SetBack(l, stackPos, o);
        }

        public static object ToObject(IntPtr L, int stackPos)
        {
            return LuaState.Get(L, out Lua l).ToObject(l, stackPos);
        }

        public static object ToVarObject(IntPtr L, int stackPos)
        {
            return ToObject(L, stackPos);
        }

        public static object[] ToParamsObject(IntPtr L, int stackPos, int count)
        {
            LuaState st = LuaState.Get(L, out Lua l);
            object[] a = new object[Math.Max(count, 0)];
            for (int i = 0; i < a.Length; i++)
            {
                a[i] = st.ToObject(l, stackPos + i);
            }
            return a;
        }

        public static object CheckObject(IntPtr L, int stackPos, Type type)
        {
            return LuaState.Get(L, out Lua l).CheckObject(l, stackPos, type);
        }

        public static object CheckUnityObject(IntPtr L, int stackPos, Type type)
        {
            return CheckObject(L, stackPos, type);
        }

        public static T[] CheckObjectArray<T>(IntPtr L, int stackPos)
        {
            return (T[])CheckObject(L, stackPos, typeof(T[]));
        }

        public static T[] CheckParamsObject<T>(IntPtr L, int stackPos, int count)
        {
            LuaState st = LuaState.Get(L, out Lua l);
            T[] a = new T[Math.Max(count, 0)];
            for (int i = 0; i < a.Length; i++)
            {
                a[i] = (T)st.CheckObject(l, stackPos + i, typeof(T));
            }
            return a;
        }

        public static T[] CheckNumberArray<T>(IntPtr L, int stackPos) where T : struct
        {
            return (T[])CheckObject(L, stackPos, typeof(T[]));
        }

        public static string ToString(IntPtr L, int stackPos)
        {
            return LuaState.ToStr(Lua.FromIntPtr(L), stackPos);
        }

        public static string CheckString(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaType t = l.Type(stackPos);
            if (t != LuaType.String && t != LuaType.Number && t != LuaType.Nil)
            {
                throw LuaState.ArgError(l, stackPos, typeof(string));
            }
            return LuaState.ToStr(l, stackPos);
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = Lua.FromIntPtr(L).GetTop();
            if (n != count)
            {
                throw new LuaException(string.Format("no overload takes {0} arguments (expected {1})", n, count));
            }
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int stackPos)
        {
            LuaState st = LuaState.Get(L, out Lua l);
            return l.Type(stackPos) == LuaType.Function ? new LuaFunction(st, st.MakeRef(l, stackPos)) : null;
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
        {
            return (LuaFunction)CheckObject(L, stackPos, typeof(LuaFunction));
        }

        public static LuaTable CheckLuaTable(IntPtr L, int stackPos)
        {
            return (LuaTable)CheckObject(L, stackPos, typeof(LuaTable));
        }

        // Vector2 and Color live in Lua as tables; anything else reads as the default value.
        public static Vector2 ToVector2(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            return l.Type(stackPos) == LuaType.Table ? LuaState.TableToVector2(l, stackPos) : default(Vector2);
        }

        public static Color ToColor(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            return l.Type(stackPos) == LuaType.Table ? LuaState.TableToColor(l, stackPos) : default(Color);
        }

        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaState.PushString(Lua.FromIntPtr(L), o != null ? o.ToString() : "null");
            return 1;
        }
    }

    public static class TypeChecker
    {
        public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
        {
            LuaState st = LuaState.Get(L, out Lua l);
            for (int i = 0; i < types.Length; i++)
            {
                if (!st.CheckType(l, begin + i, types[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool CheckParamsType(IntPtr L, Type t, int begin, int count)
        {
            LuaState st = LuaState.Get(L, out Lua l);
            for (int i = 0; i < count; i++)
            {
                if (!st.CheckType(l, begin + i, t))
                {
                    return false;
                }
            }
            return true;
        }
    }

    public static class LuaDLL
    {
        public static LuaTypes lua_type(IntPtr luaState, int index)
        {
            return (LuaTypes)Lua.FromIntPtr(luaState).Type(index);
        }

        public static int lua_gettop(IntPtr luaState)
        {
            return Lua.FromIntPtr(luaState).GetTop();
        }

        public static bool lua_toboolean(IntPtr luaState, int idx)
        {
            return Lua.FromIntPtr(luaState).ToBoolean(idx);
        }

        public static double lua_tonumber(IntPtr luaState, int idx)
        {
            return Lua.FromIntPtr(luaState).ToNumber(idx);
        }

        public static double luaL_checknumber(IntPtr luaState, int stackPos)
        {
            Lua l = Lua.FromIntPtr(luaState);
            // A numeric string such as "3" is rejected here with a C# exception, whereas Lua's
            // luaL_checknumber converts such a string to its number.
            if (l.Type(stackPos) != LuaType.Number)
            {
                throw LuaState.ArgError(l, stackPos, typeof(double));
            }
            return l.ToNumber(stackPos);
        }

        public static bool luaL_checkboolean(IntPtr luaState, int index)
        {
            Lua l = Lua.FromIntPtr(luaState);
            if (l.Type(index) != LuaType.Boolean)
            {
                throw LuaState.ArgError(l, index, typeof(bool));
            }
            return l.ToBoolean(index);
        }

        public static long tolua_checkint64(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(stackPos) != LuaType.Number)
            {
                throw LuaState.ArgError(l, stackPos, typeof(long));
            }
            return l.IsInteger(stackPos) ? l.ToInteger(stackPos) : (long)l.ToNumber(stackPos);
        }

        public static ulong tolua_checkuint64(IntPtr L, int stackPos)
        {
            return (ulong)tolua_checkint64(L, stackPos);
        }

        public static ulong tolua_touint64(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            return l.IsInteger(stackPos) ? (ulong)l.ToInteger(stackPos) : (ulong)l.ToNumber(stackPos);
        }

        public static void lua_pushboolean(IntPtr luaState, bool value)
        {
            Lua.FromIntPtr(luaState).PushBoolean(value);
        }

        public static void lua_pushinteger(IntPtr luaState, long n)
        {
            Lua.FromIntPtr(luaState).PushInteger(n);
        }

        public static void lua_pushnumber(IntPtr luaState, double number)
        {
            Lua.FromIntPtr(luaState).PushNumber(number);
        }

        public static void lua_pushstring(IntPtr luaState, string str)
        {
            LuaState.PushString(Lua.FromIntPtr(luaState), str);
        }

        public static void tolua_pushuint64(IntPtr L, ulong n)
        {
            Lua.FromIntPtr(L).PushInteger((long)n);
        }

        // Records the error; the Lua-side wrapper of the running C# function raises it once the function returns.
        public static int luaL_throw(IntPtr luaState, string message)
        {
            LuaState.SetError(message, null);
            return 0;
        }

        public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
        {
            LuaState.SetError(msg ?? e.Message, e);
            return 0;
        }
    }
}
