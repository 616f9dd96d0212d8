/*
 * Exposes the fields of UserDataManager to Lua through ToLua. Register maps each Lua field name to
 * a static getter and setter, and BeginClass names Singleton<UserDataManager> as the base, whose
 * own registration supplies Instance. Every getter reads the object from stack slot 1, pushes one
 * value and returns 1. Every setter reads slot 1 as the object and slot 2 as the new value,
 * assigns it and returns 0. Each catch turns the exception into a Lua error. When slot 1 held no
 * object, the message becomes an "attempt to index … on a nil value" text.
 */
using System;
using LuaInterface;

public class UserDataManagerWrap
{
	public static void Register(LuaState L)
	{
		// Giving the base type lets lookups that miss here continue in the
		// Singleton<UserDataManager> class registered in Singleton_UserDataManagerWrap.
		L.BeginClass(typeof(UserDataManager), typeof(Singleton<UserDataManager>));
		// Makes tostring on the object in Lua go through ToLua's ToString-based formatter.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each Lua name has the same spelling as its C# field. Passing a setter makes every field
		// writable from Lua.
		L.RegVar("key", get_key, set_key);
		L.RegVar("mEncryptType", get_mEncryptType, set_mEncryptType);
		L.RegVar("recommendServerManager", get_recommendServerManager, set_recommendServerManager);
		L.RegVar("mUserAttr", get_mUserAttr, set_mUserAttr);
		L.RegVar("mCreateRoleDataManager", get_mCreateRoleDataManager, set_mCreateRoleDataManager);
		L.RegVar("mLoginDataManager", get_mLoginDataManager, set_mLoginDataManager);
		L.RegVar("isAnounced", get_isAnounced, set_isAnounced);
		L.RegVar("mLanguageControlManager", get_mLanguageControlManager, set_mLanguageControlManager);
		L.RegVar("mAssetDataManager", get_mAssetDataManager, set_mAssetDataManager);
		L.RegVar("mNormalDataManager", get_mNormalDataManager, set_mNormalDataManager);
		// EndClass closes what BeginClass opened, so every registration has to sit between the
		// two.
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_key(IntPtr L)
	{
		// Declared outside the try so the catch can tell a nil self apart from other failures.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// If slot 1 is nil, o is null, the cast still succeeds, and reading obj.key throws
			// NullReferenceException, which the catch reports as "attempt to index key on a nil
			// value". An object of another type fails the cast instead and keeps its own message.
			UserDataManager obj = (UserDataManager)o;
			int ret = obj.key;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index key on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mEncryptType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			int ret = obj.mEncryptType;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mEncryptType on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_recommendServerManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			RecommendServerManager ret = obj.recommendServerManager;
			// A null field reaches Lua as nil.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index recommendServerManager on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mUserAttr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			UserAttr ret = obj.mUserAttr;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mUserAttr on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mCreateRoleDataManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			CreateRoleDataManager ret = obj.mCreateRoleDataManager;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mCreateRoleDataManager on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mLoginDataManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			LoginDataManager ret = obj.mLoginDataManager;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mLoginDataManager on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isAnounced(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			bool ret = obj.isAnounced;
			// Reaches Lua as a boolean, not as 1 or 0.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isAnounced on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mLanguageControlManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			LanguageControlManager ret = obj.mLanguageControlManager;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mLanguageControlManager on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mAssetDataManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			AssetDataManager ret = obj.mAssetDataManager;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mAssetDataManager on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mNormalDataManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			NormalDataManager ret = obj.mNormalDataManager;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mNormalDataManager on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_key(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			// luaL_checknumber rejects a non-number. The (int) cast drops the fraction, so 3.7
			// stores 3 and -3.7 stores -3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.key = arg0;
			// Setters push nothing, hence 0 results.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index key on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mEncryptType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			// Same conversion as in set_key: a fractional Lua number is cut toward zero before it
			// is stored.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.mEncryptType = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mEncryptType on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_recommendServerManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			// CheckObject raises an error when slot 2 holds a value of another type, and the field
			// then stays unchanged.
			RecommendServerManager arg0 = (RecommendServerManager)ToLua.CheckObject(L, 2, typeof(RecommendServerManager));
			obj.recommendServerManager = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index recommendServerManager on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mUserAttr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			UserAttr arg0 = (UserAttr)ToLua.CheckObject(L, 2, typeof(UserAttr));
			obj.mUserAttr = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mUserAttr on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mCreateRoleDataManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			CreateRoleDataManager arg0 = (CreateRoleDataManager)ToLua.CheckObject(L, 2, typeof(CreateRoleDataManager));
			obj.mCreateRoleDataManager = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mCreateRoleDataManager on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mLoginDataManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			LoginDataManager arg0 = (LoginDataManager)ToLua.CheckObject(L, 2, typeof(LoginDataManager));
			obj.mLoginDataManager = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mLoginDataManager on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isAnounced(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			// luaL_checkboolean takes only a Lua boolean, so nil or 0 raises an error instead of
			// meaning false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isAnounced = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isAnounced on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mLanguageControlManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			LanguageControlManager arg0 = (LanguageControlManager)ToLua.CheckObject(L, 2, typeof(LanguageControlManager));
			obj.mLanguageControlManager = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mLanguageControlManager on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mAssetDataManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			AssetDataManager arg0 = (AssetDataManager)ToLua.CheckObject(L, 2, typeof(AssetDataManager));
			obj.mAssetDataManager = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mAssetDataManager on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mNormalDataManager(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserDataManager obj = (UserDataManager)o;
			NormalDataManager arg0 = (NormalDataManager)ToLua.CheckObject(L, 2, typeof(NormalDataManager));
			obj.mNormalDataManager = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mNormalDataManager on a nil value" : e.Message);
		}
	}
}
