/*
 * Registers Singleton<SendPacket> in the Lua state as Singleton_SendPacket with a read-only
 * Instance. The getter creates the object on first use and turns any exception into a Lua error.
 */
using System;
using LuaInterface;

public class Singleton_SendPacketWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Singleton<SendPacket>), typeof(object), "Singleton_SendPacket");
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, Singleton<SendPacket>.Instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
