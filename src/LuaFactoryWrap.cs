/*
 * Registers LuaFactory's static helpers with Lua as functions, each a stub that reads values from
 * the Lua stack, calls the C# method and pushes its result. Several stubs take a fixed first
 * argument followed by any number of trailing values, which are gathered into an array. GetArray,
 * GetEnumValue and GetEnum pick an overload by testing the types of their arguments. Any exception
 * becomes a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;

public class LuaFactoryWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaFactory), typeof(object));
		// ExecAction and ExexAction are registered as two separate names with different arguments.
		L.RegFunction("ExecAction", ExecAction);
		L.RegFunction("ExexAction", ExexAction);
		L.RegFunction("MakeDictionary", MakeDictionary);
		L.RegFunction("MakeList", MakeList);
		L.RegFunction("GetArray", GetArray);
		L.RegFunction("GetEnumValue", GetEnumValue);
		L.RegFunction("GetEnum", GetEnum);
		L.RegFunction("MakeGenericsType", MakeGenericsType);
		L.RegFunction("StringFormat", StringFormat);
		L.RegFunction("GetPrivateValue", GetPrivateValue);
		L.RegFunction("SetPrivateValue", SetPrivateValue);
		L.RegFunction("UseMethod", UseMethod);
		L.RegFunction("GetType", GetType);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ExecAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The single argument must already be an Action.
			Action arg0 = (Action)ToLua.CheckObject(L, 1, typeof(Action));
			LuaFactory.ExecAction(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ExexAction(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Delegate arg0 = (Delegate)ToLua.CheckObject(L, 1, typeof(Delegate));
			// The second argument is read as a single array value, not as trailing varargs.
			object[] arg1 = ToLua.CheckObjectArray<object>(L, 2);
			LuaFactory.ExexAction(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MakeDictionary(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// Both arguments are strings, and the result is pushed as a plain object.
			object o = LuaFactory.MakeDictionary(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MakeList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			object o = LuaFactory.MakeList(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetArray(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Each branch checks that every argument from index 1 to count has that type, and the
			// first branch that matches wins: int, then float, then string. Values that match none
			// of these are passed as an object array.
			if (TypeChecker.CheckParamsType(L, typeof(int), 1, count))
			{
				int[] arg0 = ToLua.CheckParamsObject<int>(L, 1, count);
				int[] o = LuaFactory.GetArray(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (TypeChecker.CheckParamsType(L, typeof(float), 1, count))
			{
				float[] arg0 = ToLua.CheckParamsObject<float>(L, 1, count);
				float[] o = LuaFactory.GetArray(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (TypeChecker.CheckParamsType(L, typeof(string), 1, count))
			{
				string[] arg0 = ToLua.CheckParamsObject<string>(L, 1, count);
				string[] o = LuaFactory.GetArray(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				object[] arg0 = ToLua.ToParamsObject(L, 1, count);
				object[] o = LuaFactory.GetArray(arg0);
				ToLua.Push(L, o);
				return 1;
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetEnumValue(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// A single string goes to the string overload of GetEnumValue, and any other single
			// value goes to the object overload.
			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(string)))
			{
				string arg0 = ToLua.ToString(L, 1);
				int o = LuaFactory.GetEnumValue(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 1)
			{
				object arg0 = ToLua.ToVarObject(L, 1);
				int o = LuaFactory.GetEnumValue(arg0);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFactory.GetEnumValue");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetEnum(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(string)))
			{
				string arg0 = ToLua.ToString(L, 1);
				object o = LuaFactory.GetEnum(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(string), typeof(int)))
			{
				string arg0 = ToLua.ToString(L, 1);
				int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
				object o = LuaFactory.GetEnum(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFactory.GetEnum");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MakeGenericsType(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			string arg0 = ToLua.CheckString(L, 1);
			// Takes the count - 1 strings after the first one, so a call with three strings passes
			// two of them in arg1.
			string[] arg1 = ToLua.CheckParamsObject<string>(L, 2, count - 1);
			object o = LuaFactory.MakeGenericsType(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StringFormat(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			string arg0 = ToLua.CheckString(L, 1);
			// All values after the format string are collected into arg1, and the formatted result
			// is pushed as a Lua string.
			object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
			string o = LuaFactory.StringFormat(arg0, arg1);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPrivateValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// The target is read with ToVarObject, so it can be any Lua value; the member name
			// must be a string.
			object arg0 = ToLua.ToVarObject(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			object o = LuaFactory.GetPrivateValue(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetPrivateValue(IntPtr L)
	{
		try
		{
			// Needs exactly three values: the target, the member name and the new value.
			ToLua.CheckArgsCount(L, 3);
			object arg0 = ToLua.ToVarObject(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			object arg2 = ToLua.ToVarObject(L, 3);
			LuaFactory.SetPrivateValue(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UseMethod(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			object arg0 = ToLua.ToVarObject(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// Arguments from index 3 on are gathered for the call, so a call such as
			// UseMethod(obj, name) passes an empty array.
			object[] arg2 = ToLua.ToParamsObject(L, 3, count - 2);
			object o = LuaFactory.UseMethod(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// Looks up a type from a string, and the Type object is pushed back to Lua.
			Type o = LuaFactory.GetType(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
