/// <summary>
/// Exposes UIPanel to Lua through tolua: equality, the static panel list, the instance Order value,
/// and the static nextUnusedDepth counter. Register must run against a LuaState first, and each
/// callback reads the Lua stack, touches the UIPanel member, and returns the number of pushed
/// values, with exceptions turned into Lua errors. Static members ignore the instance slot, while
/// Order reads its panel from index 1.
/// </summary>
public class UIPanelWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UIPanel), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("list", get_list, set_list);
		L.RegVar("Order", get_Order, set_Order);
		// Passing null as the setter makes nextUnusedDepth read-only from Lua.
		L.RegVar("nextUnusedDepth", get_nextUnusedDepth, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded `==` is used here, so a destroyed panel equals nil.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_list(System.IntPtr L)
	{
		try
		{
			// The list is static, so no instance is read; the list object itself is pushed to Lua.
			LuaInterface.ToLua.PushObject(L, UIPanel.list);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Order(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIPanel obj = (UIPanel)o;
			int ret = obj.Order;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Order on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_nextUnusedDepth(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, UIPanel.nextUnusedDepth);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_list(System.IntPtr L)
	{
		try
		{
			// The new value is taken from slot 2 and must be a List of UIPanel, or CheckObject
			// raises an error.
			System.Collections.Generic.List<UIPanel> v = (System.Collections.Generic.List<UIPanel>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UIPanel>));
			UIPanel.list = v;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Order(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIPanel obj = (UIPanel)o;
			// The Lua number is cast to int, which truncates toward zero, so assigning 2.7 stores
			// 2 and -1.5 stores -1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Order = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Order on a nil value" : e.Message);
		}
	}
}
