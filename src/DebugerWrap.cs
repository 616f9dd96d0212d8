/*
 * Exposes the static Debuger logging API to Lua scripts through the ToLua binding. Register maps
 * each Lua-visible name to one of the static callbacks below and exposes EnableLog as a readable
 * and writable field. Each callback reads its arguments from the Lua stack, picks a Debuger
 * overload by argument count and runtime types, converts the values and makes the call. The int it
 * returns is the number of values pushed back to Lua. Any exception thrown while doing this is
 * turned into a Lua error instead of escaping into native code.
 */
using System;
using LuaInterface;

public class DebugerWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass and EndClass must bracket every RegFunction and RegVar call so the entries
		// land in the Debuger class table.
		L.BeginClass(typeof(Debuger), typeof(System.Object));
		L.RegFunction("Log", Log);
		L.RegFunction("LogError", LogError);
		L.RegFunction("LogErrorFormat", LogErrorFormat);
		L.RegFunction("LogFormat", LogFormat);
		L.RegFunction("LogWarning", LogWarning);
		// Lua builds instances with Debuger.New(), not by calling the C# constructor directly.
		L.RegFunction("New", _CreateDebuger);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("EnableLog", get_EnableLog, set_EnableLog);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateDebuger(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the parameterless constructor is bound, so any argument at all raises a Lua
			// error.
			if (count == 0)
			{
				Debuger obj = new Debuger();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Debuger.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Log(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Branch order matters here: a Lua string also passes the System.Object check, so the
			// string overload must be tried first to win.
			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(System.String)))
			{
				System.String arg0 = ToLua.ToString(L, 1);
				Debuger.Log(arg0);
				return 0;
			}
			else if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(System.Object)))
			{
				System.Object arg0 = ToLua.ToVarObject(L, 1);
				Debuger.Log(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(System.String), typeof(UnityEngine.Color)))
			{
				System.String arg0 = ToLua.ToString(L, 1);
				UnityEngine.Color arg1 = ToLua.ToColor(L, 2);
				Debuger.Log(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(System.Object), typeof(UnityEngine.Object)))
			{
				System.Object arg0 = ToLua.ToVarObject(L, 1);
				UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
				Debuger.Log(arg0, arg1);
				return 0;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(System.String)) && TypeChecker.CheckParamsType(L, typeof(System.Object), 2, count - 1))
			{
				System.String arg0 = ToLua.ToString(L, 1);
				System.Object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
				Debuger.Log(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Debuger.Log");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LogError(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(System.String)))
			{
				System.String arg0 = ToLua.ToString(L, 1);
				Debuger.LogError(arg0);
				return 0;
			}
			else if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(System.Object)))
			{
				System.Object arg0 = ToLua.ToVarObject(L, 1);
				Debuger.LogError(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(System.Object), typeof(UnityEngine.Object)))
			{
				System.Object arg0 = ToLua.ToVarObject(L, 1);
				UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
				Debuger.LogError(arg0, arg1);
				return 0;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(System.String)) && TypeChecker.CheckParamsType(L, typeof(System.Object), 2, count - 1))
			{
				System.String arg0 = ToLua.ToString(L, 1);
				System.Object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
				Debuger.LogError(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Debuger.LogError");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LogErrorFormat(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The context-object form is tried first. Its format values start at slot 3, so count
			// - 2 of them are packed. LogErrorFormat(obj, "x {0}", 5) yields a one-element array.
			if (TypeChecker.CheckTypes(L, 1, typeof(UnityEngine.Object), typeof(System.String)) && TypeChecker.CheckParamsType(L, typeof(System.Object), 3, count - 2))
			{
				UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
				System.String arg1 = ToLua.ToString(L, 2);
				System.Object[] arg2 = ToLua.ToParamsObject(L, 3, count - 2);
				Debuger.LogErrorFormat(arg0, arg1, arg2);
				return 0;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(System.String)) && TypeChecker.CheckParamsType(L, typeof(System.Object), 2, count - 1))
			{
				System.String arg0 = ToLua.ToString(L, 1);
				System.Object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
				Debuger.LogErrorFormat(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Debuger.LogErrorFormat");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LogFormat(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// No overload selection is done here. CheckString raises a Lua error when slot 1 is
			// not a string. A lone format string gives count - 1 = 0 extra values.
			System.String arg0 = ToLua.CheckString(L, 1);
			System.Object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
			Debuger.LogFormat(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LogWarning(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// A bare message uses the single-argument overload. Anything with extra values goes to
			// the params form.
			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(System.String)))
			{
				System.String arg0 = ToLua.ToString(L, 1);
				Debuger.LogWarning(arg0);
				return 0;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(System.String)) && TypeChecker.CheckParamsType(L, typeof(System.Object), 2, count - 1))
			{
				System.String arg0 = ToLua.ToString(L, 1);
				System.Object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
				Debuger.LogWarning(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Debuger.LogWarning");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EnableLog(IntPtr L)
	{
		try
		{
			// Pushes one boolean result, hence the return of 1.
			LuaDLL.lua_pushboolean(L, Debuger.EnableLog);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_EnableLog(IntPtr L)
	{
		try
		{
			// The assigned value is read from stack slot 2. luaL_checkboolean raises a Lua error
			// if it is not a boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			Debuger.EnableLog = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
