/// <summary>
/// Exposes the CsUInt64 type to Lua through ToLua: Register opens a class table with no base type,
/// binds each static callback under a Lua name, adds a value property served by get_value and
/// set_value, then closes the table. Each callback reads its arguments from the Lua stack L, calls
/// the matching CsUInt64 member, pushes any result and returns how many values it pushed. Objects
/// are pushed with PushValue, and several callbacks store the object back into slot 1 with SetBack
/// after using it. Managed exceptions are turned into Lua errors.
/// </summary>
public class CsUInt64Wrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(CsUInt64), null);
		L.RegFunction("GetValue", GetValue);
		L.RegFunction("Equals", Equals);
		L.RegFunction("ToString", ToString);
		L.RegFunction("GetHashCode", GetHashCode);
		L.RegFunction("CompareTo", CompareTo);
		L.RegFunction("New", _CreateCsUInt64);
		// The __tostring metamethod is bound to the shared ToLua.op_ToString helper, not to the
		// ToString callback registered above.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("value", get_value, set_value);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCsUInt64(System.IntPtr L)
	{
		try
		{
			// Dispatch is by argument count. One argument must read as a ulong through
			// tolua_checkuint64, which raises a Lua error otherwise. No arguments gives a default
			// CsUInt64. Any other count is rejected.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				ulong arg0 = LuaInterface.LuaDLL.tolua_checkuint64(L, 1);
				CsUInt64 obj = new CsUInt64(arg0);
				LuaInterface.ToLua.PushValue(L, obj);
				return 1;
			}
			else if (count == 0)
			{
				LuaInterface.ToLua.PushValue(L, new CsUInt64());
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: CsUInt64.New");
			}
		}
		catch (System.Exception e)
		{
			// The catch turns any managed exception, such as one from the constructor, into a Lua
			// error instead of letting it escape the callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetValue(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			CsUInt64 obj = (CsUInt64)LuaInterface.ToLua.CheckObject(L, 1, typeof(CsUInt64));
			System.Object o = obj.GetValue();
			LuaInterface.ToLua.Push(L, o);
			// SetBack stores obj into stack slot 1 after the call, so any change the call made to
			// this copy reaches the Lua-side value. The returned 1 counts only the pushed result.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Equals(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Branches are tried from most to least specific, because the last check against
			// System.Object accepts any second argument. A value that passes the UInt64 check is
			// compared as a ulong even though it would also match the later branches.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(CsUInt64), typeof(System.UInt64)))
			{
				CsUInt64 obj = (CsUInt64)LuaInterface.ToLua.ToObject(L, 1);
				ulong arg0 = LuaInterface.LuaDLL.tolua_touint64(L, 2);
				bool o = obj.Equals(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				LuaInterface.ToLua.SetBack(L, 1, obj);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(CsUInt64), typeof(CsUInt64)))
			{
				CsUInt64 obj = (CsUInt64)LuaInterface.ToLua.ToObject(L, 1);
				CsUInt64 arg0 = (CsUInt64)LuaInterface.ToLua.ToObject(L, 2);
				bool o = obj.Equals(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				LuaInterface.ToLua.SetBack(L, 1, obj);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(CsUInt64), typeof(System.Object)))
			{
				CsUInt64 obj = (CsUInt64)LuaInterface.ToLua.ToObject(L, 1);
				System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
				bool o = obj.Equals(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				LuaInterface.ToLua.SetBack(L, 1, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: CsUInt64.Equals");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ToString(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless exactly one argument, the instance itself,
			// is passed; for example, x:ToString() passes 1.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			CsUInt64 obj = (CsUInt64)LuaInterface.ToLua.CheckObject(L, 1, typeof(CsUInt64));
			System.String o = obj.ToString();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetHashCode(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			CsUInt64 obj = (CsUInt64)LuaInterface.ToLua.CheckObject(L, 1, typeof(CsUInt64));
			System.Int32 o = obj.GetHashCode();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CompareTo(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// CsUInt64 is checked before System.Object so that comparing two wrapped values uses
			// the typed CompareTo overload.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(CsUInt64), typeof(CsUInt64)))
			{
				CsUInt64 obj = (CsUInt64)LuaInterface.ToLua.ToObject(L, 1);
				CsUInt64 arg0 = (CsUInt64)LuaInterface.ToLua.ToObject(L, 2);
				System.Int32 o = obj.CompareTo(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				LuaInterface.ToLua.SetBack(L, 1, obj);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(CsUInt64), typeof(System.Object)))
			{
				CsUInt64 obj = (CsUInt64)LuaInterface.ToLua.ToObject(L, 1);
				System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
				System.Int32 o = obj.CompareTo(arg0);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				LuaInterface.ToLua.SetBack(L, 1, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: CsUInt64.CompareTo");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If slot 1 holds nil, o stays null and the cast or field read throws. The catch then
			// reports an index on nil instead of the raw exception text.
			CsUInt64 obj = (CsUInt64)o;
			ulong ret = obj.value;
			LuaInterface.LuaDLL.tolua_pushuint64(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index value on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CsUInt64 obj = (CsUInt64)o;
			// tolua_checkuint64 raises a Lua error before value is touched when slot 2 cannot be
			// read as a 64-bit unsigned value.
			ulong arg0 = LuaInterface.LuaDLL.tolua_checkuint64(L, 2);
			obj.value = arg0;
			// SetBack stores the updated obj into slot 1 so the new value reaches the Lua-side
			// object even when obj is a copy. A setter pushes nothing, so it returns 0.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index value on a nil value" : e.Message);
		}
	}
}
