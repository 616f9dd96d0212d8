/// <summary>
/// Exposes RecommendServerManager to Lua scripts through the LuaInterface binding layer. Register
/// builds the class table, mapping New, three methods, __tostring and fourteen fields to the static
/// callbacks below. After that, each Lua call or field access enters one callback with a raw state
/// pointer. Method and field callbacks expect the instance in stack slot 1 and any value in slot 2.
/// They push any result and return how many values they pushed. Each callback catches every
/// exception and hands it to toluaL_exception, so failures surface in the script as Lua errors.
/// </summary>
public class RecommendServerManagerWrap {
	/// <summary>
	/// The constructor holds no state; all the members scripts use are static, and Lua objects are
	/// built by _CreateRecommendServerManager instead.
	/// </summary>
	public RecommendServerManagerWrap() {
	}
	/// <summary>
	/// Must run against a LuaState before any script touches RecommendServerManager. Every
	/// RegFunction and RegVar call has to sit between BeginClass and EndClass, since those two open
	/// and close the class table the names are attached to.
	/// </summary>
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(RecommendServerManager), typeof(object), null);
		L.RegFunction("GetLastLoginServerList", new LuaInterface.LuaCSFunction(GetLastLoginServerList));
		L.RegFunction("GetAllServerListList", new LuaInterface.LuaCSFunction(GetAllServerListList));
		L.RegFunction("InitServerList", new LuaInterface.LuaCSFunction(InitServerList));
		// Scripts build an instance by calling RecommendServerManager.New(), which routes to
		// _CreateRecommendServerManager rather than a member of the same name.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateRecommendServerManager));
		// Gives the class a __tostring metamethod, so Lua's tostring(obj) goes through the shared
		// op_ToString helper.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter: reading obj.tTableUrl in Lua runs
		// get_tTableUrl, and assigning to it runs set_tTableUrl. Every field registered below
		// follows the same pairing.
		L.RegVar("tTableUrl", new LuaInterface.LuaCSFunction(get_tTableUrl), new LuaInterface.LuaCSFunction(set_tTableUrl));
		L.RegVar("isStop", new LuaInterface.LuaCSFunction(get_isStop), new LuaInterface.LuaCSFunction(set_isStop));
		L.RegVar("tStopDesc", new LuaInterface.LuaCSFunction(get_tStopDesc), new LuaInterface.LuaCSFunction(set_tStopDesc));
		L.RegVar("tTableVersionId", new LuaInterface.LuaCSFunction(get_tTableVersionId), new LuaInterface.LuaCSFunction(set_tTableVersionId));
		L.RegVar("tServerStatusStr", new LuaInterface.LuaCSFunction(get_tServerStatusStr), new LuaInterface.LuaCSFunction(set_tServerStatusStr));
		L.RegVar("tServerLogTableVersionId", new LuaInterface.LuaCSFunction(get_tServerLogTableVersionId), new LuaInterface.LuaCSFunction(set_tServerLogTableVersionId));
		L.RegVar("tLengJingCallBackUrl", new LuaInterface.LuaCSFunction(get_tLengJingCallBackUrl), new LuaInterface.LuaCSFunction(set_tLengJingCallBackUrl));
		L.RegVar("tServerVersionId", new LuaInterface.LuaCSFunction(get_tServerVersionId), new LuaInterface.LuaCSFunction(set_tServerVersionId));
		L.RegVar("tNewTableUrl", new LuaInterface.LuaCSFunction(get_tNewTableUrl), new LuaInterface.LuaCSFunction(set_tNewTableUrl));
		L.RegVar("tIsNeedShowNextServerOpenTime", new LuaInterface.LuaCSFunction(get_tIsNeedShowNextServerOpenTime), new LuaInterface.LuaCSFunction(set_tIsNeedShowNextServerOpenTime));
		L.RegVar("tNextOpenZoneTime", new LuaInterface.LuaCSFunction(get_tNextOpenZoneTime), new LuaInterface.LuaCSFunction(set_tNextOpenZoneTime));
		L.RegVar("tBeforeOpenZoneFormat", new LuaInterface.LuaCSFunction(get_tBeforeOpenZoneFormat), new LuaInterface.LuaCSFunction(set_tBeforeOpenZoneFormat));
		L.RegVar("tAfterOpenZoneFormat", new LuaInterface.LuaCSFunction(get_tAfterOpenZoneFormat), new LuaInterface.LuaCSFunction(set_tAfterOpenZoneFormat));
		L.RegVar("isLogin", new LuaInterface.LuaCSFunction(get_isLogin), new LuaInterface.LuaCSFunction(set_isLogin));
		L.EndClass();
	}
	/// <summary>
	/// Builds an instance only when Lua passes no arguments; lua_gettop gives the number of values
	/// on the stack, which at the start of a call is the argument count.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateRecommendServerManager(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// For example, New() gives count 0 and pushes one new object, while New(5) gives count
			// 1 and falls through to the error below.
			if (count == 0)
			{
				RecommendServerManager obj = new RecommendServerManager();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new object, is left on the stack as
				// the call's result.
				return 1;
			}
			// Any argument at all is rejected with this message raised as a Lua error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: RecommendServerManager.New");
		}
		catch(System.Exception e) {
			 // Converting the exception here keeps it from unwinding into the native Lua caller;
			 // the script sees it as a Lua error instead.
			 return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Called as obj:GetLastLoginServerList(), where the colon syntax supplies the instance as the
	/// only argument. CheckArgsCount rejects any other count, and CheckObject raises an error if
	/// slot 1 is not a RecommendServerManager.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLastLoginServerList(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			RecommendServerManager obj = (RecommendServerManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(RecommendServerManager));
			System.Collections.Generic.List<ServerData> o = obj.GetLastLoginServerList();
			// Exactly one result is pushed; the list goes to PushObject as a C# object and is not
			// built into a Lua table here.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e) {
			 return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Same shape as GetLastLoginServerList: exactly one argument, the instance, and one pushed
	/// result holding the list the manager returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAllServerListList(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			RecommendServerManager obj = (RecommendServerManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(RecommendServerManager));
			System.Collections.Generic.List<ServerData> o = obj.GetAllServerListList();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e) {
			 return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Takes the instance plus a System.IO.BinaryReader, so the script must already hold a reader
	/// object from C#. A plain Lua string or table fails CheckObject at slot 2 before the manager
	/// is called.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitServerList(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			RecommendServerManager obj = (RecommendServerManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(RecommendServerManager));
			System.IO.BinaryReader arg0 = (System.IO.BinaryReader)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.IO.BinaryReader));
			// This callback neither rewinds nor disposes the reader, so its position afterwards is
			// whatever the manager's own reading leaves.
			obj.InitServerList(arg0);
			// Returning 0 means the Lua call yields no values.
			return 0;
		}
		catch(System.Exception e) {
			 return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// ToObject fetches whatever sits in slot 1 with no type check; the cast below is what enforces
	/// the type. If Lua passes nil, o stays null, the cast of null succeeds and reading tTableUrl
	/// throws. The catch then sees o == null and reports the nil-index message. If some other
	/// object is passed, the cast itself throws and that exception's own message is used.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tTableUrl(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			string ret = obj.tTableUrl;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tTableUrl on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Same path as get_tTableUrl, but the bool goes out through lua_pushboolean, so scripts
	/// receive true or false.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isStop(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			bool ret = obj.isStop;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isStop on a nil value" : e.Message);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tStopDesc(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			string ret = obj.tStopDesc;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tStopDesc on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// The int is pushed with lua_pushinteger, so scripts get an integer value rather than a
	/// string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tTableVersionId(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			int ret = obj.tTableVersionId;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tTableVersionId on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Same getter path; the string is pushed as a Lua string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tServerStatusStr(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			string ret = obj.tServerStatusStr;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tServerStatusStr on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Read and pushed exactly like tTableVersionId, as an integer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tServerLogTableVersionId(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			int ret = obj.tServerLogTableVersionId;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tServerLogTableVersionId on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// String field, read and pushed the same way as tTableUrl.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tLengJingCallBackUrl(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			string ret = obj.tLengJingCallBackUrl;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tLengJingCallBackUrl on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Integer field, pushed with lua_pushinteger like the other version ids.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tServerVersionId(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			int ret = obj.tServerVersionId;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tServerVersionId on a nil value" : e.Message);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tNewTableUrl(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			string ret = obj.tNewTableUrl;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tNewTableUrl on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Boolean field, pushed as true or false with lua_pushboolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tIsNeedShowNextServerOpenTime(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			bool ret = obj.tIsNeedShowNextServerOpenTime;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tIsNeedShowNextServerOpenTime on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Pushed unchanged as an integer; this callback does no conversion of the stored value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tNextOpenZoneTime(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			int ret = obj.tNextOpenZoneTime;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tNextOpenZoneTime on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Each format string is pushed exactly as stored; nothing in this callback applies it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tBeforeOpenZoneFormat(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			string ret = obj.tBeforeOpenZoneFormat;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tBeforeOpenZoneFormat on a nil value" : e.Message);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_tAfterOpenZoneFormat(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			string ret = obj.tAfterOpenZoneFormat;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tAfterOpenZoneFormat on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Last getter; the same nil-self handling applies, reporting the isLogin nil-index message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isLogin(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			bool ret = obj.isLogin;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isLogin on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Setters get the instance in slot 1 and the new value in slot 2, which is how an assignment
	/// obj.tTableUrl = v arrives. CheckString runs before the field is written, so a rejected value
	/// raises a Lua error and leaves tTableUrl as it was. On a nil instance the catch reports the
	/// same nil-index message as the getter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tTableUrl(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.tTableUrl = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tTableUrl on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// The boolean check on slot 2 runs before isStop is written, so a failed check leaves the
	/// field at its old value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isStop(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isStop = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isStop on a nil value" : e.Message);
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tStopDesc(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.tStopDesc = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tStopDesc on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// A numeric value is required in slot 2 before anything is stored.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tTableVersionId(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			// luaL_checknumber returns a double, and the (int) cast truncates toward zero: 7.9 is
			// stored as 7 and -2.5 as -2, while whole numbers pass through unchanged.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.tTableVersionId = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tTableVersionId on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Same string check and write order as set_tTableUrl.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tServerStatusStr(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.tServerStatusStr = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tServerStatusStr on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Uses the same double-to-int truncation as set_tTableVersionId, so 3.99 is stored as 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tServerLogTableVersionId(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.tServerLogTableVersionId = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tServerLogTableVersionId on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// String check runs first; only a value that passes it is written to the field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tLengJingCallBackUrl(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.tLengJingCallBackUrl = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tLengJingCallBackUrl on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Same numeric check and truncating cast as the other integer setters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tServerVersionId(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.tServerVersionId = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tServerVersionId on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Same string check and write order as set_tTableUrl.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tNewTableUrl(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.tNewTableUrl = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tNewTableUrl on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Boolean check on slot 2 runs before the flag is written.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tIsNeedShowNextServerOpenTime(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.tIsNeedShowNextServerOpenTime = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tIsNeedShowNextServerOpenTime on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Truncated like the other integers, so a value such as 12.6 is stored as 12.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tNextOpenZoneTime(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.tNextOpenZoneTime = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tNextOpenZoneTime on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// The format string is stored exactly as given; nothing in this setter validates its contents.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tBeforeOpenZoneFormat(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.tBeforeOpenZoneFormat = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tBeforeOpenZoneFormat on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Stored as given, like tBeforeOpenZoneFormat.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_tAfterOpenZoneFormat(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.tAfterOpenZoneFormat = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tAfterOpenZoneFormat on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Last setter; the boolean check runs before the write, and a nil instance yields the isLogin
	/// nil-index message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isLogin(System.IntPtr L) {
		object o = null;

		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			RecommendServerManager obj = (RecommendServerManager)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isLogin = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isLogin on a nil value" : e.Message);
		}
	}
}
