/*
 * Exposes PlatDataManager to Lua through the ToLua binding. Register installs a class table whose
 * functions and fields forward to the callbacks below. Each callback reads its arguments from the
 * Lua stack L, calls into the C# object, pushes any result, and returns how many values it pushed:
 * one for getters and queries, none for setters and LoginByType. Exceptions raised inside a
 * callback are caught and turned into Lua errors so they never unwind through the native caller.
 * Instance members expect the object at stack slot 1, as a colon call or a field access on the
 * object supplies it.
 */
using System;
using UnityEngine;
using LuaInterface;

public class PlatDataManagerWrap
{
	/// <summary>
	/// BeginClass opens the table for PlatDataManager with object as its base, and EndClass closes
	/// it, so every RegFunction and RegVar call has to sit between the two. A RegVar with a null
	/// setter makes that name read-only from Lua, which applies to Instance and to every entry from
	/// mMyRuntimePlatform down.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(PlatDataManager), typeof(object));
		L.RegFunction("GetPlatName", GetPlatName);
		L.RegFunction("LoginByType", LoginByType);
		L.RegFunction("GetTGAAccountName", GetTGAAccountName);
		// Lua builds a separate object with PlatDataManager.New(); the shared one is read through
		// the Instance field instead.
		L.RegFunction("New", _CreatePlatDataManager);
		// __tostring lets Lua's tostring and print describe a wrapped object through the library's
		// shared handler.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("mPlatVersionCodeManager", get_mPlatVersionCodeManager, set_mPlatVersionCodeManager);
		L.RegVar("mDefaultUrl", get_mDefaultUrl, set_mDefaultUrl);
		L.RegVar("mEvaluateUrl", get_mEvaluateUrl, set_mEvaluateUrl);
		L.RegVar("mId91", get_mId91, set_mId91);
		L.RegVar("mIdTmt", get_mIdTmt, set_mIdTmt);
		L.RegVar("mDefaultSessionUrl", get_mDefaultSessionUrl, set_mDefaultSessionUrl);
		L.RegVar("Instance", get_Instance, null);
		L.RegVar("mMyRuntimePlatform", get_mMyRuntimePlatform, null);
		L.RegVar("IsUseJPush", get_IsUseJPush, null);
		L.RegVar("IsUseTalkData", get_IsUseTalkData, null);
		L.RegVar("IsUseParty", get_IsUseParty, null);
		L.RegVar("IsUseAppsFlyer", get_IsUseAppsFlyer, null);
		L.RegVar("PlatName", get_PlatName, null);
		L.RegVar("CurrentPlatEnum", get_CurrentPlatEnum, null);
		L.RegVar("SdkPlatEnum", get_SdkPlatEnum, null);
		L.RegVar("mPlatOneSdkSubEnum", get_mPlatOneSdkSubEnum, null);
		L.RegVar("TalkDataAccount", get_TalkDataAccount, null);
		L.EndClass();
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePlatDataManager(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed. Only a bare New() with zero
			// arguments constructs; any argument, even an explicit nil, counts and makes
			// luaL_throw raise a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PlatDataManager obj = new PlatDataManager();
				// PushObject hands the new object to Lua, and returning 1 tells Lua that one
				// result is on the stack.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PlatDataManager.New");
			}
		}
		catch(Exception e)
		{
			// toluaL_exception converts the C# exception into a Lua error, so the failure surfaces
			// in the calling script.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPlatName(IntPtr L)
	{
		try
		{
			// The count includes the object itself at slot 1, so obj:GetPlatName(p) passes two. A
			// dot call that omits the object, or any extra argument, fails here before anything
			// runs.
			ToLua.CheckArgsCount(L, 2);
			PlatDataManager obj = (PlatDataManager)ToLua.CheckObject(L, 1, typeof(PlatDataManager));
			// Slot 2 must hold a PlatEnum, such as a value pushed by the PlatEnum bindings or
			// returned by IntToEnum.
			PlatEnum arg0 = (PlatEnum)ToLua.CheckObject(L, 2, typeof(PlatEnum));
			string o = obj.GetPlatName(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoginByType(IntPtr L)
	{
		try
		{
			// Only the object is expected, and since LoginByType returns nothing the callback
			// reports zero results.
			ToLua.CheckArgsCount(L, 1);
			PlatDataManager obj = (PlatDataManager)ToLua.CheckObject(L, 1, typeof(PlatDataManager));
			obj.LoginByType();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTGAAccountName(IntPtr L)
	{
		try
		{
			// Like LoginByType this takes just the object, but it pushes the returned string as
			// its single result.
			ToLua.CheckArgsCount(L, 1);
			PlatDataManager obj = (PlatDataManager)ToLua.CheckObject(L, 1, typeof(PlatDataManager));
			string o = obj.GetTGAAccountName();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mPlatVersionCodeManager(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil object apart from other
		// failures.
		object o = null;
		
		try
		{
			// ToObject does no type check. If slot 1 is nil, o is null, the cast succeeds, and
			// reading the field throws. An object of another type fails at the cast instead.
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			PlatVersionCodeManager ret = obj.mPlatVersionCodeManager;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// When slot 1 was nil, the error reads like Lua's own nil-index message naming this
			// field; otherwise the exception's own message is passed through.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mPlatVersionCodeManager on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mDefaultUrl(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			string ret = obj.mDefaultUrl;
			// The C# string is pushed as a Lua string. The other string getters below follow this
			// same read, cast, push pattern.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mDefaultUrl on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Same pattern as mDefaultUrl, reading mEvaluateUrl; it has a matching setter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mEvaluateUrl(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			string ret = obj.mEvaluateUrl;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mEvaluateUrl on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Same pattern, reading mId91; like the url fields it is writable from Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mId91(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			string ret = obj.mId91;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mId91 on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mIdTmt(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			string ret = obj.mIdTmt;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mIdTmt on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mDefaultSessionUrl(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			string ret = obj.mDefaultSessionUrl;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mDefaultSessionUrl on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
		// Instance is static, so no object is read from the stack and no nil-index message is
		// built; whatever PlatDataManager.Instance holds is pushed as is.
		ToLua.PushObject(L, PlatDataManager.Instance);
		return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mMyRuntimePlatform(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			MyRuntimePlatform ret = obj.mMyRuntimePlatform;
			// This value is pushed with ToLua.Push rather than PushObject, the same call the
			// PlatEnum getters below use.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mMyRuntimePlatform on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsUseJPush(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			bool ret = obj.IsUseJPush;
			// The bool goes back as Lua true or false. IsUseTalkData, IsUseParty and
			// IsUseAppsFlyer below work the same way and, like this one, have no setter.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsUseJPush on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsUseTalkData(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			bool ret = obj.IsUseTalkData;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsUseTalkData on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsUseParty(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			bool ret = obj.IsUseParty;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsUseParty on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsUseAppsFlyer(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			bool ret = obj.IsUseAppsFlyer;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index IsUseAppsFlyer on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatName(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			string ret = obj.PlatName;
			// PlatName is read-only from Lua, unlike the url and id strings above.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index PlatName on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CurrentPlatEnum(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			PlatEnum ret = obj.CurrentPlatEnum;
			// The pushed PlatEnum can be handed straight back to GetPlatName as its second
			// argument.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index CurrentPlatEnum on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SdkPlatEnum(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			PlatEnum ret = obj.SdkPlatEnum;
			// Same as CurrentPlatEnum but reading SdkPlatEnum, also a PlatEnum and also read-only.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index SdkPlatEnum on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mPlatOneSdkSubEnum(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			PlatEnum ret = obj.mPlatOneSdkSubEnum;
			// mPlatOneSdkSubEnum is typed as PlatEnum too and is pushed the same way.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mPlatOneSdkSubEnum on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TalkDataAccount(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			string ret = obj.TalkDataAccount;
			// TalkDataAccount is the last read-only field and comes back as a Lua string.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index TalkDataAccount on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Setters take the object at slot 1 and the new value at slot 2, as an assignment obj.field =
	/// value passes them. They push nothing, so they return 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mPlatVersionCodeManager(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			// CheckObject raises an error unless slot 2 holds a PlatVersionCodeManager. Because o
			// is read first, a nil object is still reported with the nil-index message.
			PlatVersionCodeManager arg0 = (PlatVersionCodeManager)ToLua.CheckObject(L, 2, typeof(PlatVersionCodeManager));
			obj.mPlatVersionCodeManager = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mPlatVersionCodeManager on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mDefaultUrl(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			// CheckString requires a string at slot 2; a failure goes through the same catch as a
			// bad object.
			string arg0 = ToLua.CheckString(L, 2);
			obj.mDefaultUrl = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mDefaultUrl on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mEvaluateUrl(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			// Same as set_mDefaultUrl, writing mEvaluateUrl.
			string arg0 = ToLua.CheckString(L, 2);
			obj.mEvaluateUrl = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mEvaluateUrl on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mId91(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			// Same string setter pattern, writing mId91.
			string arg0 = ToLua.CheckString(L, 2);
			obj.mId91 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mId91 on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mIdTmt(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			// Same string setter pattern, writing mIdTmt.
			string arg0 = ToLua.CheckString(L, 2);
			obj.mIdTmt = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mIdTmt on a nil value" : e.Message);
		}
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mDefaultSessionUrl(IntPtr L)
	{
		object o = null;
		
		try
		{
			o = ToLua.ToObject(L, 1);
			PlatDataManager obj = (PlatDataManager)o;
			// Same string setter pattern, writing mDefaultSessionUrl, the last writable field
			// Register binds.
			string arg0 = ToLua.CheckString(L, 2);
			obj.mDefaultSessionUrl = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mDefaultSessionUrl on a nil value" : e.Message);
		}
	}
}
