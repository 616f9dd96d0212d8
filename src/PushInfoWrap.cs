/// <summary>
/// Binds PushInfo for Lua with a constructor, a tostring metamethod and two integer fields,
/// tPushProId and tStatus, each readable and writable, all registered between BeginClass and
/// EndClass. Callbacks take the instance as stack argument 1, convert between Lua numbers and C#
/// ints, and return the count of values pushed. C# exceptions are turned into Lua errors.
/// </summary>
public class PushInfoWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(PushInfo), typeof(object), null);
		L.RegFunction("New", _CreatePushInfo);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("tPushProId", get_tPushProId, set_tPushProId);
		L.RegVar("tStatus", get_tStatus, set_tStatus);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreatePushInfo(System.IntPtr L)
	{
		try
		{
			// Only a call with no arguments is accepted: PushInfo.New() builds a default instance,
			// while a call such as New(x) falls to the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PushInfo obj = new PushInfo();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PushInfo.New");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_tPushProId(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // A nil receiver leaves o null, so the field read throws and the catch reports a
            // nil-index message naming tPushProId. A value of the wrong type fails the cast and
            // keeps its own exception message.
            PushInfo obj = (PushInfo)o;
            int ret = obj.tPushProId;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tPushProId on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_tStatus(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            PushInfo obj = (PushInfo)o;
            int ret = obj.tStatus;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tStatus on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_tPushProId(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            PushInfo obj = (PushInfo)o;
            // The Lua number is truncated toward zero, so assigning 5.9 to tPushProId stores 5.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.tPushProId = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tPushProId on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_tStatus(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            PushInfo obj = (PushInfo)o;
            // This uses the same conversion as tPushProId: a non-number argument 2 raises a Lua
            // error from luaL_checknumber, and a fractional value loses its fraction.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.tStatus = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tStatus on a nil value" : e.Message);
        }
    }
}
