/*
 * Exposes the LocalOpcodes enum to Lua scripts as a read-only table. Register opens an enum table
 * on the LuaState, binds each member name to a getter that pushes the matching value, adds an
 * IntToEnum converter, and closes the table. Every getter and IntToEnum is a native callback that
 * leaves one value on the Lua stack and reports that count back to Lua.
 */
using UnityEngine;
using System;
using LuaInterface;

public class LocalOpcodesWrap
{
	/// <summary>
	/// Builds the Lua-side LocalOpcodes table. All RegVar and RegFunction calls must sit between
	/// BeginEnum and EndEnum, because they add entries to the table that BeginEnum opened.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the enum table for LocalOpcodes. Later registrations attach to it until EndEnum
		// closes it.
		L.BeginEnum(typeof(LocalOpcodes));
		// Passing null as the setter makes the entry read-only from Lua, so scripts can read
		// LocalOpcodes.TROOPS but cannot assign to it. Every member below follows the same
		// pattern.
		L.RegVar("TROOPS", get_TROOPS, null);
		L.RegVar("ExploreManager", get_ExploreManager, null);
		L.RegVar("FollowExplorationNumberManager", get_FollowExplorationNumberManager, null);
		L.RegVar("AUDIO_CONTROL_MANAGER", get_AUDIO_CONTROL_MANAGER, null);
		L.RegVar("SelectServerInfo", get_SelectServerInfo, null);
		L.RegVar("Arena", get_Arena, null);
		L.RegVar("RiskTaskManage", get_RiskTaskManage, null);
		L.RegVar("InManage", get_InManage, null);
		L.RegVar("FollowerHeroManager", get_FollowerHeroManager, null);
		L.RegVar("MailReward", get_MailReward, null);
		L.RegVar("LoginBgMove", get_LoginBgMove, null);
		L.RegVar("GroundMazeDetail", get_GroundMazeDetail, null);
		L.RegVar("LoginManger", get_LoginManger, null);
		L.RegVar("TeamBattleManager", get_TeamBattleManager, null);
		L.RegVar("EasyChatManange", get_EasyChatManange, null);
		L.RegVar("TeamBattlePlayManager", get_TeamBattlePlayManager, null);
		L.RegVar("SweepEnd", get_SweepEnd, null);
		L.RegVar("PracticeTowerSweep", get_PracticeTowerSweep, null);
		L.RegVar("PractiseDetailManager", get_PractiseDetailManager, null);
		L.RegVar("FriendChatItem", get_FriendChatItem, null);
		L.RegVar("GoldGoblinSprite", get_GoldGoblinSprite, null);
		L.RegVar("Lobby_Message", get_Lobby_Message, null);
		L.RegVar("Lobby_Goblin_End", get_Lobby_Goblin_End, null);
		L.RegVar("RoleChangeMgr", get_RoleChangeMgr, null);
		L.RegVar("SignInBenefitsManager", get_SignInBenefitsManager, null);
		L.RegVar("Gate_AutoFight", get_Gate_AutoFight, null);
		L.RegVar("ExpeditionManager", get_ExpeditionManager, null);
		L.RegVar("TitleSystem", get_TitleSystem, null);
		// Adds a conversion function to the same table so Lua can turn a plain number back into a
		// LocalOpcodes value.
		L.RegFunction("IntToEnum", IntToEnum);
		// Closes the enum table. A member registered after this call would not land in the
		// LocalOpcodes table.
		L.EndEnum();
	}

	/// <summary>
	/// Marks the method as a native-callable Lua C function, which AOT builds such as IL2CPP need
	/// so that Lua can call back into managed code.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TROOPS(IntPtr L)
	{
		// Pushes the enum value as a tolua-boxed enum, not as a raw integer.
		ToLua.Push(L, LocalOpcodes.TROOPS);
		// The return value tells Lua how many results the callback left on its stack; here that is
		// the single pushed value.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ExploreManager(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.ExploreManager);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FollowExplorationNumberManager(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.FollowExplorationNumberManager);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AUDIO_CONTROL_MANAGER(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.AUDIO_CONTROL_MANAGER);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SelectServerInfo(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.SelectServerInfo);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Arena(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.Arena);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RiskTaskManage(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.RiskTaskManage);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_InManage(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.InManage);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FollowerHeroManager(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.FollowerHeroManager);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MailReward(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.MailReward);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LoginBgMove(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.LoginBgMove);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_GroundMazeDetail(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.GroundMazeDetail);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LoginManger(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.LoginManger);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TeamBattleManager(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.TeamBattleManager);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EasyChatManange(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.EasyChatManange);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TeamBattlePlayManager(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.TeamBattlePlayManager);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SweepEnd(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.SweepEnd);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PracticeTowerSweep(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.PracticeTowerSweep);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PractiseDetailManager(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.PractiseDetailManager);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FriendChatItem(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.FriendChatItem);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_GoldGoblinSprite(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.GoldGoblinSprite);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Lobby_Message(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.Lobby_Message);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Lobby_Goblin_End(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.Lobby_Goblin_End);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RoleChangeMgr(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.RoleChangeMgr);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SignInBenefitsManager(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.SignInBenefitsManager);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Gate_AutoFight(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.Gate_AutoFight);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ExpeditionManager(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.ExpeditionManager);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TitleSystem(IntPtr L)
	{
		ToLua.Push(L, LocalOpcodes.TitleSystem);
		return 1;
	}

	/// <summary>
	/// Lua usage: LocalOpcodes.IntToEnum(n) returns the enum value whose underlying integer is n.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber reads argument 1 as a double, and the int cast truncates toward zero, so
		// 3.7 becomes 3. A non-numeric argument reads as 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// C# enum casts do no range check. An integer with no named member still yields a
		// LocalOpcodes value that carries that number.
		LocalOpcodes o = (LocalOpcodes)arg0;
		ToLua.Push(L, o);
		// One result, the converted enum, is left on the stack.
		return 1;
	}
}
