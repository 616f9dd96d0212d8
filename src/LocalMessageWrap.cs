/*
 * Exposes LocalMessage to Lua: SendLocalMessage as a static function and the static OnLocalRecive
 * delegate as a property that Lua can read or replace.
 */
using System;
using LuaInterface;

public class LocalMessageWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LocalMessage), typeof(object));
		L.RegFunction("SendLocalMessage", SendLocalMessage);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("OnLocalRecive", get_OnLocalRecive, set_OnLocalRecive);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SendLocalMessage(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The first value must be a LocalOpcodes and the second a string; everything after
			// them is collected.
			LocalOpcodes arg0 = (LocalOpcodes)ToLua.CheckObject(L, 1, typeof(LocalOpcodes));
			string arg1 = ToLua.CheckString(L, 2);
			// Takes count - 2 values from index 3 on, so a call with 5 values passes 3 extra
			// objects and a call with only 2 passes an empty array.
			object[] arg2 = ToLua.ToParamsObject(L, 3, count - 2);
			LocalMessage.SendLocalMessage(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnLocalRecive(IntPtr L)
	{
		try
		{
			// Pushes the delegate as it is now set.
			ToLua.Push(L, LocalMessage.OnLocalRecive);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnLocalRecive(IntPtr L)
	{
		try
		{
			// The new value is read from index 2. Assigning it replaces the whole delegate, so any
			// handlers combined into it before are dropped.
			Action<LocalOpcodes, string, object[]> arg0 = (Action<LocalOpcodes, string, object[]>)ToLua.CheckObject(L, 2, typeof(Action<LocalOpcodes, string, object[]>));
			LocalMessage.OnLocalRecive = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
