/*
 * Lets Lua scripts create LoginDataManager objects and read or write four of their members.
 * Register declares the class with System.Object as its base and binds a zero-argument
 * constructor, a __tostring handler and a getter/setter pair for each member, all between
 * BeginClass and EndClass. Each accessor takes the target object from Lua stack slot 1, setters
 * take the new value from slot 2, and any exception becomes a Lua error.
 */
using System;
using LuaInterface;

public class LoginDataManagerWrap
{
	public static void Register(LuaState L)
	{
		// Declaring System.Object as the base means Lua lookups that miss on this class fall
		// through to the base type's bindings.
		L.BeginClass(typeof(LoginDataManager), typeof(System.Object));
		// Lua code calls LoginDataManager.New() to construct an instance.
		L.RegFunction("New", _CreateLoginDataManager);
		// Routes Lua's tostring() on an instance through ToLua's generic object-to-string handler.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("tIsBind", get_tIsBind, set_tIsBind);
		L.RegVar("tPreloadTableUrl", get_tPreloadTableUrl, set_tPreloadTableUrl);
		L.RegVar("tableVersion", get_tableVersion, set_tableVersion);
		L.RegVar("isShowAnnounce", get_isShowAnnounce, set_isShowAnnounce);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateLoginDataManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the argument-less constructor is bound. Any call with one or more arguments
			// falls through to the error below.
			if (count == 0)
			{
				LoginDataManager obj = new LoginDataManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LoginDataManager.New");
		}
		catch(Exception e)
		{
			// Turns a managed exception into a Lua error so it does not escape across the native
			// callback boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_tIsBind(IntPtr L)
	{
		object o = null;

		try
		{
			// Slot 1 holds the instance, because Lua passes the object first when it reads a
			// field.
			o = ToLua.ToObject(L, 1);
			LoginDataManager obj = (LoginDataManager)o;
			bool ret = obj.tIsBind;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// If o is still null, the instance could not be fetched, so a Lua-style nil-index
			// message is reported. Otherwise the exception's own message is used, for example when
			// a cast fails.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tIsBind on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_tPreloadTableUrl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginDataManager obj = (LoginDataManager)o;
			string ret = obj.tPreloadTableUrl;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tPreloadTableUrl on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_tableVersion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginDataManager obj = (LoginDataManager)o;
			int ret = obj.tableVersion;
			// The int is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tableVersion on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isShowAnnounce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginDataManager obj = (LoginDataManager)o;
			bool ret = obj.isShowAnnounce;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isShowAnnounce on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_tIsBind(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginDataManager obj = (LoginDataManager)o;
			// Slot 2 holds the assigned value. luaL_checkboolean raises a Lua error when that
			// value is not a boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.tIsBind = arg0;
			// A setter leaves nothing on the Lua stack, so it reports zero results.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tIsBind on a nil value" : e.Message);
	    }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_tPreloadTableUrl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginDataManager obj = (LoginDataManager)o;
			// CheckString validates that slot 2 can be read as a string before it is assigned.
			string arg0 = ToLua.CheckString(L, 2);
			obj.tPreloadTableUrl = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tPreloadTableUrl on a nil value" : e.Message);
	    }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_tableVersion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginDataManager obj = (LoginDataManager)o;
			// luaL_checknumber raises a Lua error on a non-number. A fractional value is truncated
			// toward zero, so 2.9 is stored as 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.tableVersion = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tableVersion on a nil value" : e.Message);
	    }
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isShowAnnounce(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LoginDataManager obj = (LoginDataManager)o;
			// Like set_tIsBind, this setter accepts only a Lua boolean in slot 2.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isShowAnnounce = arg0;
			return 0;
		}
		catch(Exception e)
		{
			// Uses the same nil-index reporting as the getters, keyed on whether the instance was
			// fetched.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isShowAnnounce on a nil value" : e.Message);
	    }
	}
}
