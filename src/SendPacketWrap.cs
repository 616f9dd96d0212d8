/*
 * Exposes the SendPacket singleton to Lua through ToLua, so Lua can build packet fields, send
 * packets by opcode and read or write the mWaitOpCode field. Register must run against a LuaState
 * before any script uses these names. Register binds every static wrapper below to a Lua name.
 * Each wrapper reads self from Lua stack slot 1, reads and converts the remaining slots, calls the
 * matching SendPacket member, and returns the number of values it left on the stack. Any C#
 * exception is turned into a Lua error and does not escape into native code.
 */
using LuaInterface;
using System;
public class SendPacketWrap
{
	public static void Register(LuaState L)
	{
		// Opens the class table for SendPacket and links it to Singleton<SendPacket>. Lua lookups
		// that miss here then fall through to the base-class table. Every RegFunction and RegVar
		// call must come between this call and EndClass.
		L.BeginClass(typeof(SendPacket), typeof(Singleton<SendPacket>));
		// The Lua name comes first and the C# wrapper second, so the names can differ.
		// SendSendPacketCryptDataNotWait is still registered under its own doubled name.
		L.RegFunction("ResetWaitOpCode", new LuaCSFunction(SendPacketWrap.ResetWaitOpCode));
		L.RegFunction("GetWaitOpCode", new LuaCSFunction(SendPacketWrap.GetWaitOpCode));
		L.RegFunction("CheckWaitOpCodeBack", new LuaCSFunction(SendPacketWrap.CheckWaitOpCodeBack));
		L.RegFunction("PushLong", new LuaCSFunction(SendPacketWrap.PushLong));
		L.RegFunction("PushInt", new LuaCSFunction(SendPacketWrap.PushInt));
		L.RegFunction("PushInt16", new LuaCSFunction(SendPacketWrap.PushInt16));
		L.RegFunction("PushString", new LuaCSFunction(SendPacketWrap.PushString));
		L.RegFunction("SendPacketIni", new LuaCSFunction(SendPacketWrap.SendPacketIni));
		L.RegFunction("SendPacketIniInt16", new LuaCSFunction(SendPacketWrap.SendPacketIniInt16));
		L.RegFunction("SendToServer", new LuaCSFunction(SendPacketWrap.SendToServer));
		L.RegFunction("PushCryptLong", new LuaCSFunction(SendPacketWrap.PushCryptLong));
		L.RegFunction("PushCryptInt", new LuaCSFunction(SendPacketWrap.PushCryptInt));
		L.RegFunction("PushCryptString", new LuaCSFunction(SendPacketWrap.PushCryptString));
		L.RegFunction("SendPacketDataWaitOpCode", new LuaCSFunction(SendPacketWrap.SendPacketDataWaitOpCode));
		L.RegFunction("SendPacketData", new LuaCSFunction(SendPacketWrap.SendPacketData));
		L.RegFunction("SendPacketCryptDataWaitOpCode", new LuaCSFunction(SendPacketWrap.SendPacketCryptDataWaitOpCode));
		L.RegFunction("SendSendPacketCryptDataNotWait", new LuaCSFunction(SendPacketWrap.SendSendPacketCryptDataNotWait));
		L.RegFunction("SendPacketCryptData", new LuaCSFunction(SendPacketWrap.SendPacketCryptData));
		L.RegFunction("KEEP_ALIVE", new LuaCSFunction(SendPacketWrap.KEEP_ALIVE));
		L.RegFunction("PING", new LuaCSFunction(SendPacketWrap.PING));
		L.RegFunction("ENTER_GAME", new LuaCSFunction(SendPacketWrap.ENTER_GAME));
		L.RegFunction("DEVICE_CS_STAT", new LuaCSFunction(SendPacketWrap.DEVICE_CS_STAT));
		L.RegFunction("LOGIN", new LuaCSFunction(SendPacketWrap.LOGIN));
		L.RegFunction("LOGIN_PLAT_BY_TYPE", new LuaCSFunction(SendPacketWrap.LOGIN_PLAT_BY_TYPE));
		L.RegFunction("USER_VERSION_CODE", new LuaCSFunction(SendPacketWrap.USER_VERSION_CODE));
		L.RegFunction("USER_ENTER_LOBBY", new LuaCSFunction(SendPacketWrap.USER_ENTER_LOBBY));
		L.RegFunction("USER_CREATE_ROLE_BY_HERO", new LuaCSFunction(SendPacketWrap.USER_CREATE_ROLE_BY_HERO));
		L.RegFunction("USER_PAUSE", new LuaCSFunction(SendPacketWrap.USER_PAUSE));
		L.RegFunction("USER_PAUSE_BACK", new LuaCSFunction(SendPacketWrap.USER_PAUSE_BACK));
		L.RegFunction("USER_LOACL_TABLE_VERSION", new LuaCSFunction(SendPacketWrap.USER_LOACL_TABLE_VERSION));
		// Makes tostring() on a SendPacket userdata go through ToLua's shared string conversion,
		// not a wrapper in this class.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Registers mWaitOpCode as a property, so Lua reads of sp.mWaitOpCode call get_mWaitOpCode
		// and assignments call set_mWaitOpCode.
		L.RegVar("mWaitOpCode", new LuaCSFunction(SendPacketWrap.get_mWaitOpCode), new LuaCSFunction(SendPacketWrap.set_mWaitOpCode));
		// Closes the class table. Registering another class after this point must begin with its
		// own BeginClass.
		L.EndClass();
	}
	/// <summary>
	/// The MonoPInvokeCallback attribute lets the static method be called from native Lua code in
	/// ahead-of-time builds. The int returned is the count of Lua results, so 0 means the call
	/// returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetWaitOpCode(IntPtr L)
	{
		int result;
		try
		{
			// The count includes the instance, so Lua must call sp:ResetWaitOpCode() with a colon
			// or pass sp explicitly. An extra or missing argument raises a Lua error.
			ToLua.CheckArgsCount(L, 1);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			sendPacket.ResetWaitOpCode();
			result = 0;
		}
		catch (Exception e)
		{
			// Converts the managed exception into a Lua error on this state. The value it returns
			// is passed back as this function's result.
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetWaitOpCode(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the instance, like ResetWaitOpCode.
			ToLua.CheckArgsCount(L, 1);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			sendPacket.GetWaitOpCode();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CheckWaitOpCodeBack(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the instance, like ResetWaitOpCode.
			ToLua.CheckArgsCount(L, 1);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			sendPacket.CheckWaitOpCodeBack();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PushLong(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			// Reads the argument directly as a long through tolua_checkint64. It does not go
			// through a double the way PushInt does.
			long val = LuaDLL.tolua_checkint64(L, 2);
			sendPacket.PushLong(val);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PushInt(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			// luaL_checknumber yields a double, and the cast drops any fraction toward zero. For
			// example, 7.9 is pushed as 7 and -7.9 as -7.
			int val = (int)LuaDLL.luaL_checknumber(L, 2);
			sendPacket.PushInt(val);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PushInt16(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			// The same truncation applies as in PushInt, but the result is narrowed to a 16-bit
			// short.
			short val = (short)LuaDLL.luaL_checknumber(L, 2);
			sendPacket.PushInt16(val);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PushString(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			// ToLua.CheckString raises a Lua error when argument 2 is not a string.
			string str = ToLua.CheckString(L, 2);
			sendPacket.PushString(str);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendPacketIni(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			// The opcode has to arrive as a value that ToLua.CheckObject accepts as the Opcodes
			// type. SendPacketIniInt16 is the variant that takes a plain Lua number.
			Opcodes opCode = (Opcodes)ToLua.CheckObject(L, 2, typeof(Opcodes));
			sendPacket.SendPacketIni(opCode);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendPacketIniInt16(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			// A plain Lua number is truncated to a short here and used as the opcode.
			short opCode = (short)LuaDLL.luaL_checknumber(L, 2);
			sendPacket.SendPacketIniInt16(opCode);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendToServer(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the instance and passes nothing extra to SendToServer.
			ToLua.CheckArgsCount(L, 1);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			sendPacket.SendToServer();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PushCryptLong(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			// Reads the value as a long the same way PushLong does, but hands it to the crypt
			// variant.
			long val = LuaDLL.tolua_checkint64(L, 2);
			sendPacket.PushCryptLong(val);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PushCryptInt(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			// The fraction is truncated exactly as in PushInt before the value reaches
			// PushCryptInt.
			int val = (int)LuaDLL.luaL_checknumber(L, 2);
			sendPacket.PushCryptInt(val);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PushCryptString(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			// String checking is the same as in PushString.
			string str = ToLua.CheckString(L, 2);
			sendPacket.PushCryptString(str);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Chooses one of two C# overloads by how many arguments are on the Lua stack. There is no
	/// exact argument-count check here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendPacketDataWaitOpCode(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop returns the number of arguments, with the instance included.
			int count = LuaDLL.lua_gettop(L);
			// When there are exactly two arguments of type SendPacket and short, the overload that
			// takes only the command id is used.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(SendPacket), typeof(short)))
			{
				SendPacket sendPacket = (SendPacket)ToLua.ToObject(L, 1);
				// Argument 2 already passed the short type check, so the unchecked lua_tonumber is
				// used and its result is truncated to short.
				short sockCmdID = (short)LuaDLL.lua_tonumber(L, 2);
				sendPacket.SendPacketDataWaitOpCode(sockCmdID);
				result = 0;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(SendPacket), typeof(short)) && TypeChecker.CheckParamsType(L, typeof(object), 3, count - 2))
			{
				SendPacket sendPacket = (SendPacket)ToLua.ToObject(L, 1);
				short sockCmdID = (short)LuaDLL.lua_tonumber(L, 2);
				// Packs slots 3 through count into the params array. For example,
				// SendPacketDataWaitOpCode(sp, 5, "a", 9) has count 4, so 2 values are read
				// starting at slot 3.
				object[] args = ToLua.ToParamsObject(L, 3, count - 2);
				sendPacket.SendPacketDataWaitOpCode(sockCmdID, args);
				result = 0;
			}
			else
			{
				// Reached when the instance or the command id fails the type check. The call then
				// raises a Lua error with this message, not a C# exception.
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: SendPacket.SendPacketDataWaitOpCode");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Uses the same two-overload dispatch as SendPacketDataWaitOpCode and calls SendPacketData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendPacketData(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// Exactly two arguments select the id-only overload.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(SendPacket), typeof(short)))
			{
				SendPacket sendPacket = (SendPacket)ToLua.ToObject(L, 1);
				short sockCmdID = (short)LuaDLL.lua_tonumber(L, 2);
				sendPacket.SendPacketData(sockCmdID);
				result = 0;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(SendPacket), typeof(short)) && TypeChecker.CheckParamsType(L, typeof(object), 3, count - 2))
			{
				SendPacket sendPacket = (SendPacket)ToLua.ToObject(L, 1);
				short sockCmdID = (short)LuaDLL.lua_tonumber(L, 2);
				// Any values after the command id are collected, in order, into the params array.
				object[] args = ToLua.ToParamsObject(L, 3, count - 2);
				sendPacket.SendPacketData(sockCmdID, args);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: SendPacket.SendPacketData");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Uses the same overload dispatch again, this time calling SendPacketCryptDataWaitOpCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendPacketCryptDataWaitOpCode(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(SendPacket), typeof(short)))
			{
				SendPacket sendPacket = (SendPacket)ToLua.ToObject(L, 1);
				short sockCmdID = (short)LuaDLL.lua_tonumber(L, 2);
				sendPacket.SendPacketCryptDataWaitOpCode(sockCmdID);
				result = 0;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(SendPacket), typeof(short)) && TypeChecker.CheckParamsType(L, typeof(object), 3, count - 2))
			{
				SendPacket sendPacket = (SendPacket)ToLua.ToObject(L, 1);
				short sockCmdID = (short)LuaDLL.lua_tonumber(L, 2);
				object[] args = ToLua.ToParamsObject(L, 3, count - 2);
				// Trailing Lua values are forwarded as params, as in SendPacketData.
				sendPacket.SendPacketCryptDataWaitOpCode(sockCmdID, args);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: SendPacket.SendPacketCryptDataWaitOpCode");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Has no overload dispatch and no argument-count check. It always calls the params overload,
	/// and the checks on slots 1 and 2 are the only validation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendSendPacketCryptDataNotWait(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			// luaL_checknumber raises a Lua error if argument 2 is missing or is not a number, so
			// calling with only the instance fails here.
			short sockCmdID = (short)LuaDLL.luaL_checknumber(L, 2);
			// With exactly two arguments, count - 2 is 0, and whatever ToParamsObject returns for
			// zero values is passed on as args.
			object[] args = ToLua.ToParamsObject(L, 3, count - 2);
			sendPacket.SendSendPacketCryptDataNotWait(sockCmdID, args);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Uses the same two-overload dispatch as SendPacketData and calls SendPacketCryptData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SendPacketCryptData(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(SendPacket), typeof(short)))
			{
				SendPacket sendPacket = (SendPacket)ToLua.ToObject(L, 1);
				short sockCmdID = (short)LuaDLL.lua_tonumber(L, 2);
				sendPacket.SendPacketCryptData(sockCmdID);
				result = 0;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(SendPacket), typeof(short)) && TypeChecker.CheckParamsType(L, typeof(object), 3, count - 2))
			{
				SendPacket sendPacket = (SendPacket)ToLua.ToObject(L, 1);
				short sockCmdID = (short)LuaDLL.lua_tonumber(L, 2);
				object[] args = ToLua.ToParamsObject(L, 3, count - 2);
				// Extra Lua arguments from slot 3 upward become the params array.
				sendPacket.SendPacketCryptData(sockCmdID, args);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: SendPacket.SendPacketCryptData");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Takes only the instance, so any extra argument is an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int KEEP_ALIVE(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			sendPacket.KEEP_ALIVE();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Takes only the instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PING(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			sendPacket.PING();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Expects four arguments: the instance, two strings and a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ENTER_GAME(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 4);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			string accountName = ToLua.CheckString(L, 2);
			string accountPwd = ToLua.CheckString(L, 3);
			// The server id is truncated from a Lua double to int. For example, 3.5 becomes 3.
			int serverId = (int)LuaDLL.luaL_checknumber(L, 4);
			sendPacket.ENTER_GAME(accountName, accountPwd, serverId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DEVICE_CS_STAT(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the instance.
			ToLua.CheckArgsCount(L, 1);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			sendPacket.DEVICE_CS_STAT();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LOGIN(IntPtr L)
	{
		int result;
		try
		{
			// Expects the instance followed by exactly two strings.
			ToLua.CheckArgsCount(L, 3);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			string accountName = ToLua.CheckString(L, 2);
			string pwd = ToLua.CheckString(L, 3);
			sendPacket.LOGIN(accountName, pwd);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LOGIN_PLAT_BY_TYPE(IntPtr L)
	{
		int result;
		try
		{
			// Expects five arguments: the instance, a PlatEnum value and three strings.
			ToLua.CheckArgsCount(L, 5);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			// The platform type goes through ToLua.CheckObject against PlatEnum, so the value must
			// be one ToLua accepts as that enum type.
			PlatEnum platType = (PlatEnum)ToLua.CheckObject(L, 2, typeof(PlatEnum));
			string idPlat = ToLua.CheckString(L, 3);
			string tStrChannel = ToLua.CheckString(L, 4);
			string strChannelId = ToLua.CheckString(L, 5);
			sendPacket.LOGIN_PLAT_BY_TYPE(platType, idPlat, tStrChannel, strChannelId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int USER_VERSION_CODE(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the instance.
			ToLua.CheckArgsCount(L, 1);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			sendPacket.USER_VERSION_CODE();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int USER_ENTER_LOBBY(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			string accountName = ToLua.CheckString(L, 2);
			// This flag is read as a number and truncated to int, not read as a Lua boolean. For
			// example, passing 1 gives 1.
			int bGm = (int)LuaDLL.luaL_checknumber(L, 3);
			sendPacket.USER_ENTER_LOBBY(accountName, bGm);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int USER_CREATE_ROLE_BY_HERO(IntPtr L)
	{
		int result;
		try
		{
			// Expects four arguments: the instance, two strings and a number.
			ToLua.CheckArgsCount(L, 4);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			string accountName = ToLua.CheckString(L, 2);
			string nickName = ToLua.CheckString(L, 3);
			// The hero id is truncated to int in the same way as the other numeric arguments.
			int roleSelectHeroProId = (int)LuaDLL.luaL_checknumber(L, 4);
			sendPacket.USER_CREATE_ROLE_BY_HERO(accountName, nickName, roleSelectHeroProId);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int USER_PAUSE(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the instance.
			ToLua.CheckArgsCount(L, 1);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			sendPacket.USER_PAUSE();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int USER_PAUSE_BACK(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the instance.
			ToLua.CheckArgsCount(L, 1);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			sendPacket.USER_PAUSE_BACK();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int USER_LOACL_TABLE_VERSION(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the instance.
			ToLua.CheckArgsCount(L, 1);
			SendPacket sendPacket = (SendPacket)ToLua.CheckObject(L, 1, typeof(SendPacket));
			sendPacket.USER_LOACL_TABLE_VERSION();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}
	/// <summary>
	/// Getter for the mWaitOpCode property registered in Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mWaitOpCode(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Uses ToObject with no type check, so a nil self gives null and a wrong type fails at
			// the cast.
			obj = ToLua.ToObject(L, 1);
			SendPacket sendPacket = (SendPacket)obj;
			short mWaitOpCode = sendPacket.mWaitOpCode;
			// The short is widened to a Lua number without loss.
			LuaDLL.lua_pushnumber(L, mWaitOpCode);
			// One value, the opcode, is left on the stack for Lua.
			result = 1;
		}
		catch (Exception e)
		{
			// A null self makes the field access throw, which is reported as indexing mWaitOpCode
			// on nil. Any other failure, such as a bad cast, reports the exception's own message.
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index mWaitOpCode on a nil value" : e.Message);
		}
		return result;
	}
	/// <summary>
	/// Setter for mWaitOpCode. Slot 1 holds the instance and slot 2 the assigned value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mWaitOpCode(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			SendPacket sendPacket = (SendPacket)obj;
			// The assigned number is checked and then truncated to short. For example, assigning
			// 12.8 stores 12.
			short opCode = (short)LuaDLL.luaL_checknumber(L, 2);
			sendPacket.mWaitOpCode = opCode;
			// Nothing is pushed, so the setter returns 0 results.
			result = 0;
		}
		catch (Exception e)
		{
			// Null reporting works the same way as in the getter.
			result = LuaDLL.toluaL_exception(L, e, (obj == null) ? "attempt to index mWaitOpCode on a nil value" : e.Message);
		}
		return result;
	}
}
