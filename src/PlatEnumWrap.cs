/*
 * Publishes the PlatEnum members to Lua as a read-only enum table. Register binds each member name
 * to a getter that pushes the matching C# value, and IntToEnum turns a Lua number into a PlatEnum.
 * Values obtained here are the ones the PlatDataManager bindings accept, for example as the
 * argument of GetPlatName.
 */
using System;
using UnityEngine;
using LuaInterface;

public class PlatEnumWrap
{
	/// <summary>
	/// BeginEnum and EndEnum bracket all registrations. Every RegVar has a null setter, so Lua
	/// cannot assign to a member name. PlatWdj is registered under that exact name, without the
	/// PlatEnum prefix the others carry, and Lua must spell it the same way.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(PlatEnum));
		L.RegVar("PlatEnumBase", get_PlatEnumBase, null);
		L.RegVar("PlatEnumMi", get_PlatEnumMi, null);
		L.RegVar("PlatEnumIOS91", get_PlatEnumIOS91, null);
		L.RegVar("PlatEnumBDY", get_PlatEnumBDY, null);
		L.RegVar("PlatEnumUC", get_PlatEnumUC, null);
		L.RegVar("PlatWdj", get_PlatWdj, null);
		L.RegVar("PlatEnumTbt", get_PlatEnumTbt, null);
		L.RegVar("PlatEnumKaiying", get_PlatEnumKaiying, null);
		L.RegVar("PlatEnumIOSAppStore", get_PlatEnumIOSAppStore, null);
		L.RegVar("PlatEnumPP", get_PlatEnumPP, null);
		L.RegVar("PlatEnumTStore", get_PlatEnumTStore, null);
		L.RegVar("PlatEnumDangLe", get_PlatEnumDangLe, null);
		L.RegVar("PlatEnum360", get_PlatEnum360, null);
		L.RegVar("PlatEnumU9", get_PlatEnumU9, null);
		L.RegVar("PlatEnumHTProxy", get_PlatEnumHTProxy, null);
		L.RegVar("PlatEnumJC", get_PlatEnumJC, null);
		L.RegVar("PlatEnumTai", get_PlatEnumTai, null);
		L.RegVar("PlatEnumTW", get_PlatEnumTW, null);
		L.RegVar("PlatEnumTW_CL", get_PlatEnumTW_CL, null);
		L.RegVar("PlatEnumPelranex", get_PlatEnumPelranex, null);
		L.RegVar("PlatEnumZgXyx", get_PlatEnumZgXyx, null);
		L.RegVar("PlatEnumOneSdk", get_PlatEnumOneSdk, null);
		L.RegVar("PlatEnumSelfSdk", get_PlatEnumSelfSdk, null);
		// IntToEnum is the only function in the table and the way Lua turns a stored integer back
		// into an enum value.
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumBase(IntPtr L)
	{
		// Each getter reads nothing from the stack, pushes the enum value through ToLua.Push, and
		// reports one result. Unlike the PlatDataManager bindings, none of them has a try block.
		ToLua.Push(L, PlatEnum.PlatEnumBase);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumMi(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumMi);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumIOS91(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumIOS91);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumBDY(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumBDY);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumUC(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumUC);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatWdj(IntPtr L)
	{
		// Lua reads this one as PlatEnum.PlatWdj, matching the C# member name.
		ToLua.Push(L, PlatEnum.PlatWdj);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumTbt(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumTbt);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumKaiying(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumKaiying);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumIOSAppStore(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumIOSAppStore);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumPP(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumPP);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumTStore(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumTStore);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumDangLe(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumDangLe);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnum360(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnum360);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumU9(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumU9);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumHTProxy(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumHTProxy);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumJC(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumJC);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumTai(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumTai);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumTW(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumTW);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumTW_CL(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumTW_CL);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumPelranex(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumPelranex);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumZgXyx(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumZgXyx);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumOneSdk(IntPtr L)
	{
		ToLua.Push(L, PlatEnum.PlatEnumOneSdk);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PlatEnumSelfSdk(IntPtr L)
	{
		// PlatEnumSelfSdk is the last name registered. A new PlatEnum member needs both a getter
		// here and a RegVar line in Register before Lua can see it.
		ToLua.Push(L, PlatEnum.PlatEnumSelfSdk);
		return 1;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber reads slot 1 as a double, and the int cast truncates toward zero, so 3.9
		// becomes 3 and -2.5 becomes -2. No argument count or type check is made.
		int arg0=(int)LuaDLL.lua_tonumber(L, 1);
		// A C# cast from int to an enum does not check the value, so a number matching no named
		// member still yields a PlatEnum, which Lua receives as is.
		PlatEnum o = (PlatEnum)arg0;
		ToLua.Push(L,o);
		return 1;
	}
}
