/// <summary>
/// Binds CustomBundle to Lua as a class with System.Object as its base type. It provides the
/// methods AddRef, GetObj, AddObj and Unload, a two-form constructor, and read-write properties for
/// bundle, path, refCount, dependences and objDic. Each callback takes the instance from stack slot
/// 1, checks the remaining arguments, forwards to the CustomBundle member and pushes any result.
/// Instances are pushed with PushObject, and unlike the CsUInt64 wrapper the setters here do not
/// call SetBack after assigning. Exceptions become Lua errors, and property callbacks report a
/// missing instance as indexing the named field on nil.
/// </summary>
public class CustomBundleWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(CustomBundle), typeof(System.Object));
		L.RegFunction("AddRef", AddRef);
		L.RegFunction("GetObj", GetObj);
		L.RegFunction("AddObj", AddObj);
		L.RegFunction("Unload", Unload);
		L.RegFunction("New", _CreateCustomBundle);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("bundle", get_bundle, set_bundle);
		L.RegVar("path", get_path, set_path);
		L.RegVar("refCount", get_refCount, set_refCount);
		L.RegVar("dependences", get_dependences, set_dependences);
		L.RegVar("objDic", get_objDic, set_objDic);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCustomBundle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With no arguments a default instance is built. With three, the types must be string,
			// AssetBundle and CustomBundle[] in that order, e.g. New(path, bundle, deps). Any
			// other count or type mix raises a Lua error naming CustomBundle.New.
			if (count == 0)
			{
				CustomBundle obj = new CustomBundle();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(System.String), typeof(UnityEngine.AssetBundle), typeof(CustomBundle[])))
			{
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				UnityEngine.AssetBundle arg1 = (UnityEngine.AssetBundle)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.AssetBundle));
				// CheckObjectArray converts the value in slot 3 into a managed CustomBundle[]
				// before the constructor receives it.
				CustomBundle[] arg2 = LuaInterface.ToLua.CheckObjectArray<CustomBundle>(L, 3);
				CustomBundle obj = new CustomBundle(arg0, arg1, arg2);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: CustomBundle.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddRef(System.IntPtr L)
	{
		try
		{
			// AddRef takes only the instance and pushes nothing, so the Lua call yields no result.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			CustomBundle obj = (CustomBundle)LuaInterface.ToLua.CheckObject(L, 1, typeof(CustomBundle));
			obj.AddRef();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetObj(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments are required: the instance and a string key, both checked
			// before the lookup. The UnityEngine.Object returned is pushed as the single result.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			CustomBundle obj = (CustomBundle)LuaInterface.ToLua.CheckObject(L, 1, typeof(CustomBundle));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Object o = obj.GetObj(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddObj(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			CustomBundle obj = (CustomBundle)LuaInterface.ToLua.CheckObject(L, 1, typeof(CustomBundle));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// CheckUnityObject requires slot 3 to hold a UnityEngine.Object. The instance, key and
			// object make up the three arguments CheckArgsCount demands.
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.CheckUnityObject(L, 3, typeof(UnityEngine.Object));
			obj.AddObj(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Unload(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			CustomBundle obj = (CustomBundle)LuaInterface.ToLua.CheckObject(L, 1, typeof(CustomBundle));
			// luaL_checkboolean raises a Lua error if slot 2 is not a boolean, before Unload is
			// reached.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.Unload(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_bundle(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Getters use ToObject rather than CheckObject, so the type is not verified up front.
			// A nil receiver leaves o null, and the catch turns the failure into an index-on-nil
			// message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			CustomBundle obj = (CustomBundle)o;
			UnityEngine.AssetBundle ret = obj.bundle;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index bundle on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_path(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CustomBundle obj = (CustomBundle)o;
			string ret = obj.path;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index path on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_refCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CustomBundle obj = (CustomBundle)o;
			System.Int32 ret = obj.refCount;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index refCount on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_dependences(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CustomBundle obj = (CustomBundle)o;
			CustomBundle[] ret = obj.dependences;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index dependences on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_objDic(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CustomBundle obj = (CustomBundle)o;
			System.Collections.Generic.Dictionary<System.String,UnityEngine.Object> ret = obj.objDic;
			// PushObject hands Lua the dictionary object itself rather than a Lua table built from
			// its entries.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index objDic on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_bundle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CustomBundle obj = (CustomBundle)o;
			// Setters take the instance from slot 1 and the new value from slot 2. They push
			// nothing and return 0, and the assignment is made directly on the instance obtained
			// from slot 1.
			UnityEngine.AssetBundle arg0 = (UnityEngine.AssetBundle)LuaInterface.ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.AssetBundle));
			obj.bundle = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index bundle on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_path(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CustomBundle obj = (CustomBundle)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.path = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index path on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_refCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CustomBundle obj = (CustomBundle)o;
			// luaL_checknumber returns a double that the cast truncates toward zero, so assigning
			// 2.9 stores 2 and -1.5 stores -1.
			System.Int32 arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.refCount = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index refCount on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_dependences(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CustomBundle obj = (CustomBundle)o;
			// The dependences reference is replaced by the array converted from slot 2.
			CustomBundle[] arg0 = LuaInterface.ToLua.CheckObjectArray<CustomBundle>(L, 2);
			obj.dependences = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index dependences on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_objDic(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CustomBundle obj = (CustomBundle)o;
			// CheckObject raises a Lua error unless slot 2 holds a Dictionary<string,
			// UnityEngine.Object>, and that dictionary is then assigned to objDic.
			System.Collections.Generic.Dictionary<System.String,UnityEngine.Object> arg0 = (System.Collections.Generic.Dictionary<System.String,UnityEngine.Object>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.String,UnityEngine.Object>));
			obj.objDic = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index objDic on a nil value" : e.Message);
		}
	}
}
