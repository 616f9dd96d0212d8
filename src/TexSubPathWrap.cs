/*
 * Exposes the TexSubPath enum to Lua as a read-only table. Register opens an enum block on the Lua
 * state, binds each member name to a getter that pushes that enum value, adds an IntToEnum
 * conversion function, and then closes the block. Each getter, like IntToEnum, is a Lua C function
 * that pushes one value and returns 1, the number of results it leaves on the Lua stack.
 */
using System;
using LuaInterface;

public class TexSubPathWrap
{
	public static void Register(LuaState L)
	{
		// Every RegVar and RegFunction call must sit between BeginEnum and EndEnum so the entries
		// land in the TexSubPath table rather than elsewhere on the Lua state.
		L.BeginEnum(typeof(TexSubPath));
		// The null setter leaves each member without a setter, so Lua code can read
		// TexSubPath.GateTex but has nothing to call if it assigns to it.
		L.RegVar("GateTex", get_GateTex, null);
		L.RegVar("HeroTex", get_HeroTex, null);
		L.RegVar("FollowerTex", get_FollowerTex, null);
		L.RegVar("GateMonsterTex", get_GateMonsterTex, null);
		L.RegVar("HeroBoundTex", get_HeroBoundTex, null);
		L.RegVar("PlotTex", get_PlotTex, null);
		L.RegVar("HeroGroundTex", get_HeroGroundTex, null);
		L.RegVar("LuckBoxTex", get_LuckBoxTex, null);
		L.RegVar("SigleActivityTex", get_SigleActivityTex, null);
		L.RegVar("ShopTex", get_ShopTex, null);
		L.RegVar("MonsterTex", get_MonsterTex, null);
		L.RegVar("WorldBossTex", get_WorldBossTex, null);
		L.RegVar("LoadingBG", get_LoadingBG, null);
		L.RegVar("FightTex", get_FightTex, null);
		L.RegVar("AutoPop", get_AutoPop, null);
		L.RegVar("NoticeTex", get_NoticeTex, null);
		L.RegVar("VipTex", get_VipTex, null);
		L.RegVar("Expedition", get_Expedition, null);
		// Lets Lua scripts turn a plain number, such as one read from data, into a TexSubPath
		// value.
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	/// <summary>
	/// The attribute marks the method as a callback that native Lua code calls through the
	/// LuaCSFunction signature.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GateTex(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.GateTex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HeroTex(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.HeroTex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FollowerTex(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.FollowerTex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GateMonsterTex(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.GateMonsterTex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HeroBoundTex(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.HeroBoundTex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PlotTex(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.PlotTex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HeroGroundTex(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.HeroGroundTex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LuckBoxTex(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.LuckBoxTex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SigleActivityTex(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.SigleActivityTex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ShopTex(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.ShopTex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MonsterTex(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.MonsterTex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_WorldBossTex(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.WorldBossTex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LoadingBG(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.LoadingBG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FightTex(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.FightTex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AutoPop(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.AutoPop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NoticeTex(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.NoticeTex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_VipTex(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.VipTex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Expedition(IntPtr L)
	{
		ToLua.Push(L, TexSubPath.Expedition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// lua_tonumber reads argument 1 as a double, and a non-numeric argument reads as 0; the
		// int cast truncates toward zero, so 3.7 becomes 3.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// A C# cast from int to an enum does not check that the value names a member, so 99 yields
		// a TexSubPath with no defined name.
		TexSubPath obj = (TexSubPath)arg0;
		ToLua.Push(L, obj);
		return 1;
	}
}
