/*
 * Registers HotFixBridge with Lua as a class derived from MonoBehaviour and adds stubs for four of
 * its methods. Each stub reads its arguments from the Lua stack, with the bridge object at index
 * 1, calls the C# method, pushes any result and returns the number of values pushed. Any exception
 * is turned into a Lua error by toluaL_exception.
 */
using System;
using UnityEngine;
using LuaInterface;

public class HotFixBridgeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(HotFixBridge), typeof(MonoBehaviour));
		L.RegFunction("GetLuaTable", GetLuaTable);
		L.RegFunction("GetGameObject", GetGameObject);
		L.RegFunction("GetObjComponent", GetObjComponent);
		L.RegFunction("AddClick", AddClick);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLuaTable(IntPtr L)
	{
		try
		{
			// The count includes the object itself, so Lua calls this as bridge:GetLuaTable(name),
			// which gives exactly two values.
			ToLua.CheckArgsCount(L, 2);
			HotFixBridge obj = (HotFixBridge)ToLua.CheckObject(L, 1, typeof(HotFixBridge));
			string arg0 = ToLua.CheckString(L, 2);
			LuaTable o = obj.GetLuaTable(arg0);
			ToLua.Push(L, o);
			// The return value tells Lua how many results were pushed.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetGameObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HotFixBridge obj = (HotFixBridge)ToLua.CheckObject(L, 1, typeof(HotFixBridge));
			string arg0 = ToLua.CheckString(L, 2);
			GameObject o = obj.GetGameObject(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetObjComponent(IntPtr L)
	{
		try
		{
			// Three values: the bridge plus two strings, passed through in order.
			ToLua.CheckArgsCount(L, 3);
			HotFixBridge obj = (HotFixBridge)ToLua.CheckObject(L, 1, typeof(HotFixBridge));
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			Component o = obj.GetObjComponent(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddClick(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen from the runtime type of the third argument: a string goes to
			// one AddClick and a Lua function to the other.
			if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(HotFixBridge), typeof(GameObject), typeof(string)))
			{
				HotFixBridge obj = (HotFixBridge)ToLua.ToObject(L, 1);
				GameObject arg0 = (GameObject)ToLua.ToObject(L, 2);
				string arg1 = ToLua.ToString(L, 3);
				obj.AddClick(arg0, arg1);
				// AddClick returns nothing, so no values are pushed.
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(HotFixBridge), typeof(GameObject), typeof(LuaFunction)))
			{
				HotFixBridge obj = (HotFixBridge)ToLua.ToObject(L, 1);
				GameObject arg0 = (GameObject)ToLua.ToObject(L, 2);
				LuaFunction arg1 = ToLua.ToLuaFunction(L, 3);
				obj.AddClick(arg0, arg1);
				return 0;
			}
			else
			{
				// Any other count or mix of types raises a Lua error that names the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: HotFixBridge.AddClick");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
