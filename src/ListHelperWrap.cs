/*
 * Exposes ListHelper's static helpers to Lua so that Lua code can work with any C# list through
 * the non-generic IList interface. Each stub checks the number and types of the values on the Lua
 * stack, calls the matching ListHelper overload, pushes a result if there is one and returns the
 * count of pushed values. Add, Contains and Remove each have a two-argument form and a
 * three-argument form that adds a trailing string. Exceptions turn into Lua errors.
 */
using System;
using System.Collections;
using LuaInterface;

public class ListHelperWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ListHelper), typeof(object));
		L.RegFunction("Clear", Clear);
		L.RegFunction("Add", Add);
		L.RegFunction("Contains", Contains);
		L.RegFunction("ListToTable", ListToTable);
		L.RegFunction("Remove", Remove);
		L.RegFunction("RemoveAt", RemoveAt);
		L.RegFunction("MakeList", MakeList);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error when the value is not an IList.
			IList arg0 = (IList)ToLua.CheckObject(L, 1, typeof(IList));
			ListHelper.Clear(arg0);
			return 0;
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

			// The two-argument form is (list, value), where the value may be any Lua value.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(IList), typeof(object)))
			{
				IList arg0 = (IList)ToLua.ToObject(L, 1);
				// ToVarObject converts the Lua value to a C# object whatever its Lua type is.
				object arg1 = ToLua.ToVarObject(L, 2);
				ListHelper.Add(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(IList), typeof(object), typeof(string)))
			{
				IList arg0 = (IList)ToLua.ToObject(L, 1);
				object arg1 = ToLua.ToVarObject(L, 2);
				string arg2 = ToLua.ToString(L, 3);
				ListHelper.Add(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				// Any other count, such as one or four, or a first value that is not an IList,
				// ends here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ListHelper.Add");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Contains(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(IList), typeof(object)))
			{
				IList arg0 = (IList)ToLua.ToObject(L, 1);
				object arg1 = ToLua.ToVarObject(L, 2);
				bool o = ListHelper.Contains(arg0, arg1);
				// The result is pushed as a Lua boolean, and 1 tells Lua there is one result.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(IList), typeof(object), typeof(string)))
			{
				IList arg0 = (IList)ToLua.ToObject(L, 1);
				object arg1 = ToLua.ToVarObject(L, 2);
				string arg2 = ToLua.ToString(L, 3);
				bool o = ListHelper.Contains(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ListHelper.Contains");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ListToTable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			IList arg0 = (IList)ToLua.CheckObject(L, 1, typeof(IList));
			// The second value must be a Lua table; the table that ListToTable returns is pushed
			// back.
			LuaTable arg1 = ToLua.CheckLuaTable(L, 2);
			LuaTable o = ListHelper.ListToTable(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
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

			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(IList), typeof(object)))
			{
				IList arg0 = (IList)ToLua.ToObject(L, 1);
				object arg1 = ToLua.ToVarObject(L, 2);
				ListHelper.Remove(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(IList), typeof(object), typeof(string)))
			{
				IList arg0 = (IList)ToLua.ToObject(L, 1);
				object arg1 = ToLua.ToVarObject(L, 2);
				string arg2 = ToLua.ToString(L, 3);
				ListHelper.Remove(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: ListHelper.Remove");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveAt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			IList arg0 = (IList)ToLua.CheckObject(L, 1, typeof(IList));
			// The index comes in as a Lua number and is truncated to int, so 1.9 becomes 1.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			ListHelper.RemoveAt(arg0, arg1);
			return 0;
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
			// Takes a single string; the result is pushed to Lua as a plain object.
			object o = ListHelper.MakeList(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
