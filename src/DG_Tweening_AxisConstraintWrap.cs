/// <summary>
/// Exposes DOTween's AxisConstraint enum to Lua: Register opens an enum table, binds each member
/// name to a read-only getter that pushes that constant, and adds IntToEnum for turning numbers
/// into enum values.
/// </summary>
public class DG_Tweening_AxisConstraintWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginEnum(typeof(DG.Tweening.AxisConstraint));
		L.RegVar("None", get_None, null);
		L.RegVar("X", get_X, null);
		L.RegVar("Y", get_Y, null);
		L.RegVar("Z", get_Z, null);
		L.RegVar("W", get_W, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_None(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.AxisConstraint.None);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_X(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.AxisConstraint.X);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Y(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.AxisConstraint.Y);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Z(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.AxisConstraint.Z);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_W(System.IntPtr L)
	{
		LuaInterface.ToLua.Push(L, DG.Tweening.AxisConstraint.W);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L)
	{
		// lua_tonumber does no type check, so a non-number reads as 0, and the cast drops
		// fractions, e.g. 4.7 becomes 4. The integer is cast to the enum without checking that it
		// matches a defined member, and this callback has no try/catch.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		DG.Tweening.AxisConstraint o = (DG.Tweening.AxisConstraint)arg0;
		LuaInterface.ToLua.Push(L, o);
		return 1;
	}
}
