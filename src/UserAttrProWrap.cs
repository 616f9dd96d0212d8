/*
 * Exposes the UserAttrPro type to Lua scripts through ToLua. Register builds a Lua class whose
 * method names and field names are bound to the static callbacks below. Each callback receives the
 * Lua state, reads its arguments from the Lua stack, calls the matching C# member, pushes any
 * result and returns how many values it pushed. Slot 1 holds the UserAttrPro instance, and slot 2
 * holds the argument for setters and SetData. Every callback catches managed exceptions and turns
 * them into Lua errors, so no exception crosses back into native Lua code.
 */
using System;
using LuaInterface;

public class UserAttrProWrap
{
	/// <summary>
	/// Methods are registered with RegFunction and fields with RegVar. RegVar pairs a getter with a
	/// setter, so a Lua read such as obj.tName calls get_tName and an assignment such as obj.tName
	/// = "x" calls set_tName.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class definition for UserAttrPro with System.Object as its base type. Every
		// registration up to EndClass attaches to this class, so the two calls must stay paired.
		L.BeginClass(typeof(UserAttrPro), typeof(System.Object), null);
		L.RegFunction("GetKey", new LuaCSFunction(GetKey));
		L.RegFunction("GetName", new LuaCSFunction(GetName));
		L.RegFunction("GetProID", new LuaCSFunction(GetProID));
		L.RegFunction("GetDesc", new LuaCSFunction(GetDesc));
		L.RegFunction("GetIcon", new LuaCSFunction(GetIcon));
		L.RegFunction("GetBoundIcon", new LuaCSFunction(GetBoundIcon));
		L.RegFunction("GetSellMoney", new LuaCSFunction(GetSellMoney));
		L.RegFunction("SetData", new LuaCSFunction(SetData));
		// Lua builds instances through UserAttrPro.New(...), which dispatches to a C# constructor
		// by argument count and type.
		L.RegFunction("New", new LuaCSFunction(_CreateUserAttrPro));
		// The __tostring metamethod is handed to ToLua's shared op_ToString, so tostring(obj) in
		// Lua goes through ToLua.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("tId", new LuaCSFunction(get_tId), new LuaCSFunction(set_tId));
		L.RegVar("tName", new LuaCSFunction(get_tName), new LuaCSFunction(set_tName));
		L.RegVar("tImg", new LuaCSFunction(get_tImg), new LuaCSFunction(set_tImg));
		L.RegVar("tDesc", new LuaCSFunction(get_tDesc), new LuaCSFunction(set_tDesc));
		L.RegVar("tItemColor", new LuaCSFunction(get_tItemColor), new LuaCSFunction(set_tItemColor));
		L.RegVar("tStrObjectGetWayType", new LuaCSFunction(get_tStrObjectGetWayType), new LuaCSFunction(set_tStrObjectGetWayType));
		L.RegVar("tStrObjectGetWayValue", new LuaCSFunction(get_tStrObjectGetWayValue), new LuaCSFunction(set_tStrObjectGetWayValue));
		L.RegVar("getWayValues", new LuaCSFunction(get_getWayValues), new LuaCSFunction(set_getWayValues));
		L.RegVar("tAttItemId", new LuaCSFunction(get_tAttItemId), new LuaCSFunction(set_tAttItemId));
		L.RegVar("tCostId", new LuaCSFunction(get_tCostId), new LuaCSFunction(set_tCostId));
		L.RegVar("tPerCount", new LuaCSFunction(get_tPerCount), new LuaCSFunction(set_tPerCount));
		L.RegVar("tDailyRefreshNum", new LuaCSFunction(get_tDailyRefreshNum), new LuaCSFunction(set_tDailyRefreshNum));
		L.RegVar("tVipId", new LuaCSFunction(get_tVipId), new LuaCSFunction(set_tVipId));
		// Closes the definition opened by BeginClass.
		L.EndClass();
	}

	/// <summary>
	/// Marks the method as a native callback, which ahead-of-time compiled platforms require for a
	/// static method that native Lua calls.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUserAttrPro(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed. New() selects the parameterless
			// constructor and New("s") selects the string constructor. Anything else, such as
			// New(5) or New("a", "b"), raises the error below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UserAttrPro obj = new UserAttrPro();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes(L, 1, typeof(string)))
			{
				// CheckTypes above only tested that slot 1 is a string, and this call reads it.
				string setting = ToLua.CheckString(L, 1);
				UserAttrPro obj = new UserAttrPro(setting);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error carrying this message. Its return value is passed
				// back so the callback keeps the int signature.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UserAttrPro.New");
			}
		}
		catch(Exception e)
		{
			// Converts the managed exception into a Lua error instead of letting it unwind through
			// native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKey(IntPtr L)
	{
		try
		{
			// Exactly one argument, the instance, is required. Lua must call this with colon
			// syntax, obj:GetKey(), because obj.GetKey() passes nothing and fails this check.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises an error when slot 1 is not a UserAttrPro, so the cast cannot
			// fail on a value of the wrong type.
			UserAttrPro obj = (UserAttrPro)ToLua.CheckObject(L, 1, typeof(UserAttrPro));
			System.Object o = obj.GetKey();
			// GetKey returns System.Object, so the generic Push chooses the Lua representation
			// from the runtime type. The string and integer getters below push directly instead.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UserAttrPro obj = (UserAttrPro)ToLua.CheckObject(L, 1, typeof(UserAttrPro));
			System.String o = obj.GetName();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetProID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UserAttrPro obj = (UserAttrPro)ToLua.CheckObject(L, 1, typeof(UserAttrPro));
			System.Int32 o = obj.GetProID();
			// The Int32 result is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDesc(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UserAttrPro obj = (UserAttrPro)ToLua.CheckObject(L, 1, typeof(UserAttrPro));
			System.String o = obj.GetDesc();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIcon(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UserAttrPro obj = (UserAttrPro)ToLua.CheckObject(L, 1, typeof(UserAttrPro));
			System.String o = obj.GetIcon();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBoundIcon(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UserAttrPro obj = (UserAttrPro)ToLua.CheckObject(L, 1, typeof(UserAttrPro));
			System.String o = obj.GetBoundIcon();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSellMoney(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UserAttrPro obj = (UserAttrPro)ToLua.CheckObject(L, 1, typeof(UserAttrPro));
			// Same pattern as GetProID: the instance is checked, and the integer result is pushed.
			System.Int32 o = obj.GetSellMoney();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetData(IntPtr L)
	{
		try
		{
			// Two arguments are required, the instance and one string, as in obj:SetData("...").
			ToLua.CheckArgsCount(L, 2);
			UserAttrPro obj = (UserAttrPro)ToLua.CheckObject(L, 1, typeof(UserAttrPro));
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetData(arg0);
			// Returns 0 because SetData pushes nothing back to Lua.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tId(IntPtr L)
	{
		// o is declared outside the try block so the catch can tell whether reading the instance
		// produced nil.
		object o = null;

		try
		{
			// ToObject does no type check, unlike CheckObject. A nil instance yields null, the
			// field read then throws, and the catch reports "attempt to index tId on a nil value".
			// A value of the wrong type fails at the cast instead, and that exception's own
			// message is used.
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			AttrType ret = obj.tId;
			// tId is an AttrType, so the generic Push is used rather than a string or integer
			// push.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The nil-specific message applies only when slot 1 was nil. Any other failure keeps
			// the original exception text.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tId on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			string ret = obj.tName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tName on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tImg(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			string ret = obj.tImg;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tImg on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tDesc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			string ret = obj.tDesc;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tDesc on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tItemColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			string ret = obj.tItemColor;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tItemColor on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tStrObjectGetWayType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			string ret = obj.tStrObjectGetWayType;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tStrObjectGetWayType on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tStrObjectGetWayValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			string ret = obj.tStrObjectGetWayValue;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tStrObjectGetWayValue on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_getWayValues(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			int[] ret = obj.getWayValues;
			// The int[] field is pushed through the generic Push overload for arrays.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index getWayValues on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tAttItemId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			int ret = obj.tAttItemId;
			// Integer fields are pushed with lua_pushinteger, and the remaining int getters follow
			// the same form.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tAttItemId on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tCostId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			int ret = obj.tCostId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tCostId on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tPerCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			int ret = obj.tPerCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tPerCount on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tDailyRefreshNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			int ret = obj.tDailyRefreshNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tDailyRefreshNum on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tVipId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			int ret = obj.tVipId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tVipId on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tId(IntPtr L)
	{
		// Setters use the same nil-reporting pattern as the getters: slot 1 is the instance and
		// slot 2 the new value.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			// The new value must be an AttrType object, and CheckObject raises an error for
			// anything else, such as a plain number.
			AttrType arg0 = (AttrType)ToLua.CheckObject(L, 2, typeof(AttrType));
			obj.tId = arg0;
			// Returns 0 because an assignment pushes no values.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tId on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			// CheckString requires slot 2 to be a string, so assigning nil raises an error instead
			// of storing null. The other string setters follow the same form.
			string arg0 = ToLua.CheckString(L, 2);
			obj.tName = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tName on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tImg(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.tImg = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tImg on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tDesc(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.tDesc = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tDesc on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tItemColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.tItemColor = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tItemColor on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tStrObjectGetWayType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.tStrObjectGetWayType = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tStrObjectGetWayType on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tStrObjectGetWayValue(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.tStrObjectGetWayValue = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tStrObjectGetWayValue on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_getWayValues(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			// Slot 2 is read as an int array through CheckNumberArray. The whole field is
			// replaced, not merged with the previous array.
			int[] arg0 = ToLua.CheckNumberArray<int>(L, 2);
			obj.getWayValues = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index getWayValues on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tAttItemId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			// luaL_checknumber returns a double, and the cast truncates toward zero: assigning 3.9
			// stores 3, and assigning -2.5 stores -2. A non-number in slot 2 raises an error.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.tAttItemId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tAttItemId on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tCostId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			// Applies the same double-to-int truncation as tAttItemId, so tCostId = 7.99 stores 7.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.tCostId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tCostId on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tPerCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			// Applies the same truncation: tPerCount = 0.5 stores 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.tPerCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tPerCount on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tDailyRefreshNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			// Applies the same truncation, so a fractional tDailyRefreshNum loses its fraction.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.tDailyRefreshNum = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tDailyRefreshNum on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tVipId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UserAttrPro obj = (UserAttrPro)o;
			// Applies the same truncation as the other int setters, so tVipId = 2.7 stores 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.tVipId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			// As in every setter, a nil instance reports the nil-index message, and other failures
			// keep the exception's own text.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tVipId on a nil value" : e.Message);
		}
	}
}
