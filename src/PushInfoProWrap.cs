/// <summary>
/// Exposes PushInfoPro to Lua. Register opens a class entry for the type, binds a constructor, two
/// instance methods, a tostring metamethod and five fields that can be read and written, then
/// closes the entry, so every RegFunction and RegVar call must sit between BeginClass and EndClass.
/// Each callback reads its arguments from the Lua stack at L, calls into the C# object, pushes any
/// result, and returns how many values it pushed. C# exceptions are handed back to Lua as errors
/// rather than propagating out of the callback.
/// </summary>
public class PushInfoProWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// typeof(object) is given as the base type, so no parent members are bound for PushInfoPro
		// here.
		L.BeginClass(typeof(PushInfoPro), typeof(object), null);
		L.RegFunction("SetData", SetData);
		L.RegFunction("GetKey", GetKey);
		// Lua code creates instances through PushInfoPro.New, and _CreatePushInfoPro picks a
		// constructor from the arguments it receives.
		L.RegFunction("New", _CreatePushInfoPro);
		// Routes Lua's tostring on an instance to the object's ToString.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so reading or writing the field on an instance
		// from Lua runs the matching get_ or set_ callback below.
		L.RegVar("tId", get_tId, set_tId);
		L.RegVar("tTitle", get_tTitle, set_tTitle);
		L.RegVar("tContent", get_tContent, set_tContent);
		L.RegVar("tStr", get_tStr, set_tStr);
		L.RegVar("tIsShow", get_tIsShow, set_tIsShow);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets the static method be marshalled as a LuaCSFunction pointer when the code
	/// is compiled ahead of time.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreatePushInfoPro(System.IntPtr L)
	{
		try
		{
			// The arguments to New sit on the Lua stack, and their count selects the overload:
			// zero arguments use the parameterless constructor, and a single string uses the
			// string constructor.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				PushInfoPro obj = new PushInfoPro();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that exactly one value, the new wrapped object, was
				// pushed.
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.String)))
			{
				// CheckTypes has already confirmed a string at index 1, so CheckString here only
				// converts it.
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				PushInfoPro obj = new PushInfoPro(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any other argument shape, for example New(1) or New("a", "b"), raises a Lua
				// error instead of choosing a constructor.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PushInfoPro.New");
			}
		}
		catch(System.Exception e)
		{
			// An exception thrown by a constructor is reported back to Lua as an error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetData(System.IntPtr L)
	{
		try
		{
			// Expects exactly two arguments, the instance and one string, as in p:SetData(s),
			// where the colon call supplies the instance as argument 1.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			PushInfoPro obj = (PushInfoPro)LuaInterface.ToLua.CheckObject(L, 1, typeof(PushInfoPro));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.SetData(arg0);
			// SetData pushes nothing back to Lua, hence 0.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetKey(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			PushInfoPro obj = (PushInfoPro)LuaInterface.ToLua.CheckObject(L, 1, typeof(PushInfoPro));
			// GetKey's result is typed object, so the general Push chooses the Lua representation
			// from the value's runtime type.
			object o = obj.GetKey();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_tId(System.IntPtr L)
    {
        // o is declared outside the try block so the catch can tell a nil receiver apart from
        // other failures.
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // If argument 1 is nil, o is null and reading the field throws, so the catch reports
            // "attempt to index tId on a nil value". A value that is not a PushInfoPro fails the
            // cast, and that exception's own message is reported instead.
            PushInfoPro obj = (PushInfoPro)o;
            string ret = obj.tId;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tId on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_tTitle(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            PushInfoPro obj = (PushInfoPro)o;
            string ret = obj.tTitle;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tTitle on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_tContent(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            PushInfoPro obj = (PushInfoPro)o;
            string ret = obj.tContent;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tContent on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_tStr(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            PushInfoPro obj = (PushInfoPro)o;
            string ret = obj.tStr;
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tStr on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_tIsShow(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            PushInfoPro obj = (PushInfoPro)o;
            // tIsShow is an int, so it is pushed as a Lua integer rather than a string.
            int ret = obj.tIsShow;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tIsShow on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_tId(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            PushInfoPro obj = (PushInfoPro)o;
            // The new value is argument 2 and the instance is argument 1, as in p.tId = v.
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.tId = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tId on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_tTitle(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            PushInfoPro obj = (PushInfoPro)o;
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.tTitle = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tTitle on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_tContent(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            PushInfoPro obj = (PushInfoPro)o;
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.tContent = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tContent on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_tStr(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            PushInfoPro obj = (PushInfoPro)o;
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.tStr = arg0;
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tStr on a nil value" : e.Message);
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_tIsShow(System.IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            PushInfoPro obj = (PushInfoPro)o;
            // luaL_checknumber yields a double, and the cast truncates toward zero, so assigning
            // 2.7 to tIsShow stores 2.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.tIsShow = arg0;
            // Setters push nothing, so they return 0.
            return 0;
        }
        catch(System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tIsShow on a nil value" : e.Message);
        }
    }
}
