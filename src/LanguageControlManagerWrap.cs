/*
 * Registers LanguageControlManager with Lua and exposes its mLanguageTableIndex field as a
 * property through a getter stub and a setter stub.
 */
using System;
using LuaInterface;

public class LanguageControlManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LanguageControlManager), typeof(object));
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("mLanguageTableIndex", get_mLanguageTableIndex, set_mLanguageTableIndex);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mLanguageTableIndex(IntPtr L)
	{
		object o = null;

		try
		{
			// The instance is at index 1, as Lua passes the receiver first when it reads a
			// property.
			o = ToLua.ToObject(L, 1);
			LanguageControlManager obj = (LanguageControlManager)o;
			int ret = obj.mLanguageTableIndex;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// When the receiver could not be read, the error says the index was tried on nil; for
			// any other failure the exception's own message is shown.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mLanguageTableIndex on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mLanguageTableIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LanguageControlManager obj = (LanguageControlManager)o;
			// The value is at index 2; the cast truncates toward zero, so 2.7 becomes 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.mLanguageTableIndex = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mLanguageTableIndex on a nil value" : e.Message);
		}
	}
}
