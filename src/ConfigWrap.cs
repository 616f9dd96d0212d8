/*
 * Exposes the Config class to Lua through LuaInterface. Register builds a Lua class table whose
 * entries point at the static callbacks below. Each callback gets only the raw Lua state pointer
 * and reads its arguments from the Lua stack. It then calls into a Config object or the static
 * Config.Instance, pushes any result, and returns how many values it left on the stack. Exceptions
 * are caught inside every callback and handed to toluaL_exception, so they surface as Lua errors
 * instead of crossing into native code.
 */
using System;
using LuaInterface;

public class ConfigWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass, since they add
	/// entries to the class table that BeginClass opened.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Config), typeof(System.Object), null);
		L.RegFunction("GetConfigVersionInfo", new LuaCSFunction(GetConfigVersionInfo));
		L.RegFunction("New", new LuaCSFunction(_CreateConfig));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// jsConfig and Instance are the only properties registered with a setter callback. Every
		// later RegVar passes null as the setter, so Lua gets no write callback for those fields.
		L.RegVar("jsConfig", new LuaCSFunction(get_jsConfig), new LuaCSFunction(set_jsConfig));
		L.RegVar("Instance", new LuaCSFunction(get_Instance), new LuaCSFunction(set_Instance));
		L.RegVar("isTest", new LuaCSFunction(get_isTest), null);
		L.RegVar("isGM", new LuaCSFunction(get_isGM), null);
		L.RegVar("isUseTalkingData", new LuaCSFunction(get_isUseTalkingData), null);
		L.RegVar("assetDownMode", new LuaCSFunction(get_assetDownMode), null);
		L.RegVar("isUseAppsFlyer", new LuaCSFunction(get_isUseAppsFlyer), null);
		L.RegVar("assetVersion", new LuaCSFunction(get_assetVersion), null);
		L.RegVar("isUseDeadLine", new LuaCSFunction(get_isUseDeadLine), null);
		L.RegVar("deadLine", new LuaCSFunction(get_deadLine), null);
		L.RegVar("isUsePush", new LuaCSFunction(get_isUsePush), null);
		L.RegVar("isLoadFromResources", new LuaCSFunction(get_isLoadFromResources), null);
		L.RegVar("isSelfCompress", new LuaCSFunction(get_isSelfCompress), null);
		L.RegVar("targetPlat", new LuaCSFunction(get_targetPlat), null);
		L.RegVar("childPlat", new LuaCSFunction(get_childPlat), null);
		L.RegVar("isCheckCrash", new LuaCSFunction(get_isCheckCrash), null);
		L.RegVar("configVersionInfo", new LuaCSFunction(get_configVersionInfo), null);
		L.RegVar("forceLoginServerEnum", new LuaCSFunction(get_forceLoginServerEnum), null);
		L.RegVar("isUseObb", new LuaCSFunction(get_isUseObb), null);
		L.EndClass();
	}
	
	/// <summary>
	/// MonoPInvokeCallback marks a static method that native Lua code calls back into, which
	/// ahead-of-time compiled platforms need for delegates passed to native code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateConfig(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values Lua passed. Only the zero-argument form is
			// accepted: Config.New() pushes one new object and returns 1, while Config.New(x)
			// raises the error below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Config obj = new Config();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Config.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetConfigVersionInfo(IntPtr L)
	{
		try
		{
			// Two stack slots are required, the Config receiver and the platform. With Lua colon
			// syntax, cfg:GetConfigVersionInfo(plat) fills slot 1 with cfg and slot 2 with plat.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject checks each slot against the expected type, so a wrong argument throws
			// here, before the Config method is called.
			Config obj = (Config)ToLua.CheckObject(L, 1, typeof(Config));
			PlatEnum arg0 = (PlatEnum)ToLua.CheckObject(L, 2, typeof(PlatEnum));
			ConfigVersionInfo o = obj.GetConfigVersionInfo(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_jsConfig(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver from other failures.
		// If slot 1 yields null, the cast still succeeds, and reading obj.jsConfig then throws.
		// The catch sees o == null and reports "attempt to index jsConfig on a nil value". A
		// receiver of the wrong type instead fails the cast with o set, and that exception's
		// message is reported.
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			JsonConfig ret = obj.jsConfig;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index jsConfig on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			// Instance is static, so no receiver is read from the stack. The current
			// Config.Instance is pushed as it is.
			ToLua.PushObject(L, Config.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isTest(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			bool ret = obj.isTest;
			// A C# bool is pushed as a native Lua boolean, so Lua sees true or false rather than a
			// wrapped object.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isTest on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isGM(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			bool ret = obj.isGM;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isGM on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isUseTalkingData(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			bool ret = obj.isUseTalkingData;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isUseTalkingData on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_assetDownMode(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			bool ret = obj.assetDownMode;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index assetDownMode on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isUseAppsFlyer(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			bool ret = obj.isUseAppsFlyer;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isUseAppsFlyer on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_assetVersion(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			int ret = obj.assetVersion;
			// The int is pushed as a Lua integer value.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index assetVersion on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isUseDeadLine(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			bool ret = obj.isUseDeadLine;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isUseDeadLine on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deadLine(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			string ret = obj.deadLine;
			// The string is pushed as a native Lua string.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index deadLine on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isUsePush(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			bool ret = obj.isUsePush;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isUsePush on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isLoadFromResources(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			bool ret = obj.isLoadFromResources;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isLoadFromResources on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isSelfCompress(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			bool ret = obj.isSelfCompress;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isSelfCompress on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetPlat(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			PlatEnum ret = obj.targetPlat;
			// The enum value goes through ToLua.Push, the overload used here for the platform
			// enum, rather than the PushObject used for class-typed fields.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index targetPlat on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_childPlat(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			ChildPlatEnum ret = obj.childPlat;
			// ChildPlatEnum takes the same ToLua.Push path as targetPlat above.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index childPlat on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isCheckCrash(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			bool ret = obj.isCheckCrash;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isCheckCrash on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_configVersionInfo(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			ConfigVersionInfo ret = obj.configVersionInfo;
			// configVersionInfo is a class instance, so it is pushed with PushObject, as in
			// GetConfigVersionInfo.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index configVersionInfo on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_forceLoginServerEnum(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			ForceLoginServerEnum ret = obj.forceLoginServerEnum;
			// ForceLoginServerEnum is pushed with ToLua.Push like the other enum fields.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index forceLoginServerEnum on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isUseObb(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			bool ret = obj.isUseObb;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isUseObb on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_jsConfig(IntPtr L)
	{
		object o = null;
		
		try
		{
			// Setters take the receiver from slot 1 and the new value from slot 2, matching Lua's
			// obj.jsConfig = value.
			o = ToLua.ToObject(L, 1);
			Config obj = (Config)o;
			// CheckObject checks slot 2 against JsonConfig, so a wrong type throws before obj is
			// changed and the field keeps its old value.
			JsonConfig arg0 = (JsonConfig)ToLua.CheckObject(L, 2, typeof(JsonConfig));
			obj.jsConfig = arg0;
			// Returns 0 because a setter pushes nothing back to Lua.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index jsConfig on a nil value" : e.Message);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Instance(IntPtr L)
	{
		try
		{
			// The static setter ignores slot 1 and reads only the new value from slot 2. With no
			// receiver to test, the catch below passes no custom nil message.
			Config arg0 = (Config)ToLua.CheckObject(L, 2, typeof(Config));
			Config.Instance = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
