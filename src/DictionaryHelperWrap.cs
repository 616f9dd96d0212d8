/*
 * Exposes DictionaryHelper's static methods to Lua through ToLua. Each stub reads its arguments
 * from the Lua stack, calls DictionaryHelper, pushes at most one result and returns the number of
 * values pushed. For an overloaded method, the stub picks the branch by argument count and then by
 * TypeChecker.CheckTypes, in the order written, and the first match wins. When no branch matches,
 * a Lua error names the method. Any C# exception is turned into a Lua error by toluaL_exception
 * rather than crossing into native code.
 */
using System;
using System.Collections;
using LuaInterface;

public class DictionaryHelperWrap
{
	public static void Register(LuaState L)
	{
		// Functions registered between BeginClass and EndClass become members of the
		// DictionaryHelper class on the Lua side.
		L.BeginClass(typeof(DictionaryHelper), typeof(object));
		L.RegFunction("MakeDictionary", MakeDictionary);
		L.RegFunction("GetDicValue", GetDicValue);
		L.RegFunction("DicToTable", DicToTable);
		L.RegFunction("ContainsKey", ContainsKey);
		L.RegFunction("Add", Add);
		L.RegFunction("Clear", Clear);
		L.RegFunction("Remove", Remove);
		// The __tostring metamethod lets tostring() in Lua print these objects through
		// ToLua.op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// Marks the stub as a callback that native Lua code may call, which builds compiled ahead of
	/// time need for it to work.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MakeDictionary(IntPtr L)
	{
		try
		{
			// Exactly two arguments are required; any other count raises a Lua error.
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			object o = DictionaryHelper.MakeDictionary(arg0, arg1);
			ToLua.Push(L, o);
			// Tells Lua that one value was pushed as the result.
			return 1;
		}
		catch(Exception e)
		{
			// Turns the exception into a Lua error, so it never unwinds through the native Lua
			// frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetDicValue(IntPtr L)
	{
		try
		{
			// The stack height equals the number of arguments Lua passed.
			int count = LuaDLL.lua_gettop(L);

			// Branches run in order, so a key that passes the string check never reaches the int,
			// float or object forms.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(IDictionary), typeof(string)))
			{
				IDictionary arg0 = (IDictionary)ToLua.ToObject(L, 1);
				string arg1 = ToLua.ToString(L, 2);
				object o = DictionaryHelper.GetDicValue(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(IDictionary), typeof(int)))
			{
				IDictionary arg0 = (IDictionary)ToLua.ToObject(L, 1);
				// lua_tonumber yields a double, and the cast to int truncates toward zero: 2.9
				// becomes 2.
				int arg1 = (int)LuaDLL.lua_tonumber(L, 2);
				object o = DictionaryHelper.GetDicValue(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(IDictionary), typeof(float)))
			{
				IDictionary arg0 = (IDictionary)ToLua.ToObject(L, 1);
				// Narrowing the double to float can lose precision on large or finely fractional
				// keys.
				float arg1 = (float)LuaDLL.lua_tonumber(L, 2);
				object o = DictionaryHelper.GetDicValue(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(IDictionary), typeof(object)))
			{
				IDictionary arg0 = (IDictionary)ToLua.ToObject(L, 1);
				// This last form reads the key with ToVarObject as a plain object.
				object arg1 = ToLua.ToVarObject(L, 2);
				object o = DictionaryHelper.GetDicValue(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Raised when no branch matches the count and types, with the method name in the
				// message.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: DictionaryHelper.GetDicValue");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DicToTable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// CheckObject verifies the type itself, since this method has no earlier CheckTypes
			// test.
			IDictionary arg0 = (IDictionary)ToLua.CheckObject(L, 1, typeof(IDictionary));
			LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
			LuaTable o = DictionaryHelper.DicToTable(arg0, arg1);
			// The table DicToTable returns is pushed as the single result.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ContainsKey(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Two arguments select the string or object key forms; three arguments add a string
			// parameter.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(IDictionary), typeof(string)))
			{
				IDictionary arg0 = (IDictionary)ToLua.ToObject(L, 1);
				string arg1 = ToLua.ToString(L, 2);
				bool o = DictionaryHelper.ContainsKey(arg0, arg1);
				// Pushed as a Lua boolean, not as a boxed C# object.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(IDictionary), typeof(object)))
			{
				IDictionary arg0 = (IDictionary)ToLua.ToObject(L, 1);
				object arg1 = ToLua.ToVarObject(L, 2);
				bool o = DictionaryHelper.ContainsKey(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(IDictionary), typeof(object), typeof(string)))
			{
				// Same key handling as the two-argument object form, plus a trailing string passed
				// through to DictionaryHelper.
				IDictionary arg0 = (IDictionary)ToLua.ToObject(L, 1);
				object arg1 = ToLua.ToVarObject(L, 2);
				string arg2 = ToLua.ToString(L, 3);
				bool o = DictionaryHelper.ContainsKey(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: DictionaryHelper.ContainsKey");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Add(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Three, four or five arguments select the overload; the fourth and fifth must pass
			// the string check.
			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(IDictionary), typeof(object), typeof(object)))
			{
				IDictionary arg0 = (IDictionary)ToLua.ToObject(L, 1);
				object arg1 = ToLua.ToVarObject(L, 2);
				object arg2 = ToLua.ToVarObject(L, 3);
				DictionaryHelper.Add(arg0, arg1, arg2);
				// Add returns nothing to Lua, so zero results are reported.
				return 0;
			}
			else if (count == 4 && TypeChecker.CheckTypes(L, 1, typeof(IDictionary), typeof(object), typeof(object), typeof(string)))
			{
				IDictionary arg0 = (IDictionary)ToLua.ToObject(L, 1);
				object arg1 = ToLua.ToVarObject(L, 2);
				object arg2 = ToLua.ToVarObject(L, 3);
				string arg3 = ToLua.ToString(L, 4);
				DictionaryHelper.Add(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes(L, 1, typeof(IDictionary), typeof(object), typeof(object), typeof(string), typeof(string)))
			{
				IDictionary arg0 = (IDictionary)ToLua.ToObject(L, 1);
				object arg1 = ToLua.ToVarObject(L, 2);
				object arg2 = ToLua.ToVarObject(L, 3);
				string arg3 = ToLua.ToString(L, 4);
				string arg4 = ToLua.ToString(L, 5);
				DictionaryHelper.Add(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: DictionaryHelper.Add");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			// Clear requires exactly one argument, the dictionary.
			ToLua.CheckArgsCount(L, 1);
			IDictionary arg0 = (IDictionary)ToLua.CheckObject(L, 1, typeof(IDictionary));
			DictionaryHelper.Clear(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Remove(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Two arguments remove by key; a third string argument selects the longer overload.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(IDictionary), typeof(object)))
			{
				IDictionary arg0 = (IDictionary)ToLua.ToObject(L, 1);
				object arg1 = ToLua.ToVarObject(L, 2);
				DictionaryHelper.Remove(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(IDictionary), typeof(object), typeof(string)))
			{
				IDictionary arg0 = (IDictionary)ToLua.ToObject(L, 1);
				object arg1 = ToLua.ToVarObject(L, 2);
				string arg2 = ToLua.ToString(L, 3);
				DictionaryHelper.Remove(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Raised for any other count or for types that fail the checks.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: DictionaryHelper.Remove");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
