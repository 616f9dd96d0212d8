/// <summary>
/// Exposes TimeManager's static time functions and its static _timeZoneOffset field to Lua scripts
/// through ToLua. Register builds a Lua class table that binds each Lua name to one of the static
/// callbacks below. Each callback reads its arguments from the Lua stack starting at index 1, calls
/// the matching TimeManager member, pushes any result and returns how many values it pushed. Every
/// callback wraps its body in try/catch, so a .NET exception becomes a Lua error through
/// toluaL_exception instead of escaping into native code. Register has to run on a LuaState before
/// scripts can reach TimeManager.
/// </summary>
public class TimeManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class table for TimeManager with System.Object as its base. Every
		// RegFunction and RegVar after it adds to that open table, so EndClass must come last.
		L.BeginClass(typeof(TimeManager), typeof(System.Object));
		L.RegFunction("SetTimeZoneOffset", SetTimeZoneOffset);
		L.RegFunction("GetEpoch", GetEpoch);
		L.RegFunction("GetEpochByLongTime", GetEpochByLongTime);
		L.RegFunction("GetEpochByDateTime", GetEpochByDateTime);
		L.RegFunction("GetEpochMill", GetEpochMill);
		L.RegFunction("GetEpochSyn", GetEpochSyn);
		L.RegFunction("SetTimeSynServer", SetTimeSynServer);
		L.RegFunction("GetSecond", GetSecond);
		L.RegFunction("GetFitureSyn", GetFitureSyn);
		L.RegFunction("GetEpochFormStr", GetEpochFormStr);
		L.RegFunction("GetEpochString", GetEpochString);
		L.RegFunction("GetEpochDayString", GetEpochDayString);
		L.RegFunction("GetWeekDay", GetWeekDay);
		L.RegFunction("GetEpochSecondString", GetEpochSecondString);
		L.RegFunction("GetEpochSecondSignString", GetEpochSecondSignString);
		L.RegFunction("GetNowDayEpochFromString", GetNowDayEpochFromString);
		L.RegFunction("GetTimeString", GetTimeString);
		L.RegFunction("GetTime", GetTime);
		L.RegFunction("GetTimeBeforeStr", GetTimeBeforeStr);
		L.RegFunction("GetTimeAfterStr", GetTimeAfterStr);
		L.RegFunction("GetUTFromFullTimeString", GetUTFromFullTimeString);
		L.RegFunction("GetUTFromTimeString", GetUTFromTimeString);
		L.RegFunction("GetStartDay", GetStartDay);
		// The constructor is exposed as "New", so Lua calls TimeManager.New() rather than calling
		// the class directly.
		L.RegFunction("New", _CreateTimeManager);
		// Uses ToLua's shared ToString operator as the __tostring metamethod, so printing an
		// instance from Lua goes through .NET ToString.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// The getter and setter pair makes TimeManager._timeZoneOffset a plain Lua field. An
		// assignment from Lua writes the static field directly and does not go through
		// SetTimeZoneOffset.
		L.RegVar("_timeZoneOffset", get__timeZoneOffset, set__timeZoneOffset);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a LuaCSFunction that native Lua code calls back into.
	/// Every callback in this class carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateTimeManager(System.IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of arguments Lua passed, which is how this overload is
			// chosen.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				TimeManager obj = new TimeManager();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any call with one or more arguments raises a Lua error with this message instead
				// of building an object.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TimeManager.New");
			}
		}
		catch (System.Exception e)
		{
			// Converts the caught .NET exception into a Lua error so the failure reaches the
			// calling script.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetTimeZoneOffset(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless exactly one argument was passed.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber returns a double, and the cast truncates toward zero. For example,
			// 8.9 becomes 8 and -3.5 becomes -3.
			int timeZone = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			TimeManager.SetTimeZoneOffset(timeZone);
			// Returning 0 tells Lua that this setter pushed no result.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetEpoch(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			int o = TimeManager.GetEpoch();
			// The int result is pushed as a Lua integer, and the return of 1 reports that one
			// value is on the stack.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetEpochByLongTime(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// tolua_checkint64 reads a 64-bit value, so large time values are not first narrowed
			// through a double cast to int as other arguments are.
			long time = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
			int o = TimeManager.GetEpochByLongTime(time);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetEpochByDateTime(System.IntPtr L)
	{
		try
		{
			// The six positional arguments are year, month, day, hour, minute and second. Each one
			// is truncated to int.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			int year = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int month = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int day = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int hour = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			int minute = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			int second = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			int o = TimeManager.GetEpochByDateTime(year, month, day, hour, minute, second);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetEpochMill(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			double o = TimeManager.GetEpochMill();
			// lua_pushnumber is used instead of lua_pushinteger because the result is a double,
			// which keeps any fractional part.
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetEpochSyn(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			int o = TimeManager.GetEpochSyn();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetTimeSynServer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The epoch argument goes through the same double-to-int truncation as the other
			// numeric arguments.
			int nowEpoch = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// SetTimeSynServer returns an int, which is handed back to the Lua caller.
			int o = TimeManager.SetTimeSynServer(nowEpoch);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetSecond(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			int o = TimeManager.GetSecond();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetFitureSyn(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// deltaTime is passed straight through to GetFitureSyn after truncation.
			int deltaTime = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int o = TimeManager.GetFitureSyn(deltaTime);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetEpochFormStr(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// The two string arguments are read in order: the date string first, then the time
			// string.
			string date = LuaInterface.ToLua.CheckString(L, 1);
			string time = LuaInterface.ToLua.CheckString(L, 2);
			int o = TimeManager.GetEpochFormStr(date, time);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetEpochString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The timestamp is truncated to int before formatting. The formatted string comes back
			// to Lua as a Lua string.
			int timeStamp = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string o = TimeManager.GetEpochString(timeStamp);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetEpochDayString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int timeStamp = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string o = TimeManager.GetEpochDayString(timeStamp);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetWeekDay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// GetWeekDay receives the truncated int and returns an int that is pushed unchanged.
			int time = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int o = TimeManager.GetWeekDay(time);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetEpochSecondString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int epoch = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string o = TimeManager.GetEpochSecondString(epoch);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetEpochSecondSignString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The argument handling matches GetEpochSecondString. Only the TimeManager method that
			// formats the string differs.
			int epoch = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string o = TimeManager.GetEpochSecondSignString(epoch);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetNowDayEpochFromString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The string is passed to TimeManager unchanged, and its int result is pushed back to
			// Lua.
			string timeString = LuaInterface.ToLua.CheckString(L, 1);
			int o = TimeManager.GetNowDayEpochFromString(timeString);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetTimeString(System.IntPtr L)
	{
		try
		{
			// GetTimeString is overloaded, so the branch is chosen from the argument count and the
			// argument types rather than from a fixed count.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two arguments of type (number, string) select the two-parameter overload. For
			// example, GetTimeString(3600, "fmt") takes this branch, while GetTimeString(3600,
			// "fmt", ":") takes the next one.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int), typeof(string)))
			{
				// lua_tonumber is used without a check here because CheckTypes has already
				// confirmed the types.
				int time = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				string formatStr = LuaInterface.ToLua.ToString(L, 2);
				string o = TimeManager.GetTimeString(time, formatStr);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(int), typeof(string), typeof(string)))
			{
				int time = (int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
				string formatStr = LuaInterface.ToLua.ToString(L, 2);
				// The third argument is passed as the delimiter to the three-parameter overload.
				string delimeter = LuaInterface.ToLua.ToString(L, 3);
				string o = TimeManager.GetTimeString(time, formatStr, delimeter);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				// Any other argument shape, such as a single number or a number in the second
				// position, raises a Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: TimeManager.GetTimeString");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetTime(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string timeStr = LuaInterface.ToLua.CheckString(L, 1);
			System.DateTime o = TimeManager.GetTime(timeStr);
			// The DateTime result is pushed through ToLua's generic value path rather than as a
			// Lua number.
			LuaInterface.ToLua.PushValue(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetTimeBeforeStr(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The seconds count is truncated to int before GetTimeBeforeStr formats it.
			int second = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string o = TimeManager.GetTimeBeforeStr(second);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetTimeAfterStr(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// This is handled the same way as GetTimeBeforeStr, but it calls GetTimeAfterStr.
			int time = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string o = TimeManager.GetTimeAfterStr(time);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetUTFromFullTimeString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// A single string argument is required. TimeManager parses it and returns an int.
			string timeString = LuaInterface.ToLua.CheckString(L, 1);
			int o = TimeManager.GetUTFromFullTimeString(timeString);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetUTFromTimeString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// This takes the same one-string shape as GetUTFromFullTimeString, but it calls
			// GetUTFromTimeString.
			string timeString = LuaInterface.ToLua.CheckString(L, 1);
			int o = TimeManager.GetUTFromTimeString(timeString);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetStartDay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The time argument is truncated to int, and GetStartDay's int result is pushed back
			// to Lua.
			int time = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			int o = TimeManager.GetStartDay(time);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__timeZoneOffset(System.IntPtr L)
	{
		try
		{
			// Reads the static field on every access, so Lua always sees the current offset,
			// including changes made by SetTimeZoneOffset.
			LuaInterface.LuaDLL.lua_pushinteger(L, TimeManager._timeZoneOffset);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__timeZoneOffset(System.IntPtr L)
	{
		try
		{
			// The assigned value is read from stack index 2, and slot 1 is left unread. A
			// non-number raises a Lua error, and fractions are truncated.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			TimeManager._timeZoneOffset = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
