/// <summary>
/// Exposes DOTween's string tweener, TweenerCore&lt;string, string, StringOptions&gt;, to Lua
/// through ToLua. Register builds the Lua class. Every other static method is a native callback
/// that reads its arguments off the Lua stack, calls the tweener or a static helper, and pushes any
/// result back. Methods with one signature check the argument count and types up front. Overloaded
/// ones count the stack with lua_gettop and try each signature in order, and the first match wins.
/// Chaining methods push the returned tween so Lua calls can be strung together, the six fields are
/// reached through get_/set_ callback pairs, and every callback turns a thrown exception into a Lua
/// error.
/// </summary>
public class TweenerCore_string_stringWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Entries registered from here until EndClass belong to this class. Tweener is passed as
		// the base type, which links this Lua class to Tweener's, and "TweenerCore_string_string"
		// is the name Lua sees for it.
		L.BeginClass(typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>), typeof(DG.Tweening.Tweener), "TweenerCore_string_string");
		// Each RegFunction binds a Lua method name to one of the static callbacks below. The
		// LuaCSFunction delegate is what lets a static C# method be handed to native Lua code.
		L.RegFunction("ChangeStartValue", new LuaInterface.LuaCSFunction(ChangeStartValue));
		L.RegFunction("ChangeEndValue", new LuaInterface.LuaCSFunction(ChangeEndValue));
		L.RegFunction("ChangeValues", new LuaInterface.LuaCSFunction(ChangeValues));
		L.RegFunction("SetOptions", new LuaInterface.LuaCSFunction(SetOptions));
		L.RegFunction("SetSpeedBased", new LuaInterface.LuaCSFunction(SetSpeedBased));
		L.RegFunction("SetRelative", new LuaInterface.LuaCSFunction(SetRelative));
		L.RegFunction("SetDelay", new LuaInterface.LuaCSFunction(SetDelay));
		// From, SetAs and the On... entries are static helpers taking the tween as first argument,
		// but in Lua they appear as ordinary methods, so colon syntax supplies the tween at stack
		// slot 1.
		L.RegFunction("From", new LuaInterface.LuaCSFunction(From));
		L.RegFunction("SetAs", new LuaInterface.LuaCSFunction(SetAs));
		L.RegFunction("OnWaypointChange", new LuaInterface.LuaCSFunction(OnWaypointChange));
		L.RegFunction("OnKill", new LuaInterface.LuaCSFunction(OnKill));
		L.RegFunction("OnComplete", new LuaInterface.LuaCSFunction(OnComplete));
		L.RegFunction("OnStepComplete", new LuaInterface.LuaCSFunction(OnStepComplete));
		L.RegFunction("OnUpdate", new LuaInterface.LuaCSFunction(OnUpdate));
		L.RegFunction("OnRewind", new LuaInterface.LuaCSFunction(OnRewind));
		L.RegFunction("OnPause", new LuaInterface.LuaCSFunction(OnPause));
		L.RegFunction("OnPlay", new LuaInterface.LuaCSFunction(OnPlay));
		L.RegFunction("OnStart", new LuaInterface.LuaCSFunction(OnStart));
		L.RegFunction("SetUpdate", new LuaInterface.LuaCSFunction(SetUpdate));
		L.RegFunction("SetRecyclable", new LuaInterface.LuaCSFunction(SetRecyclable));
		L.RegFunction("SetEase", new LuaInterface.LuaCSFunction(SetEase));
		L.RegFunction("SetLoops", new LuaInterface.LuaCSFunction(SetLoops));
		L.RegFunction("SetTarget", new LuaInterface.LuaCSFunction(SetTarget));
		L.RegFunction("SetId", new LuaInterface.LuaCSFunction(SetId));
		L.RegFunction("SetAutoKill", new LuaInterface.LuaCSFunction(SetAutoKill));
		// Maps Lua's __tostring metamethod to ToLua's shared op_ToString handler, so tostring() on
		// the object in Lua goes through that helper rather than a callback in this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a read callback and a write callback under one field name: reading
		// tween.startValue in Lua runs get_startValue, and assigning it runs set_startValue.
		L.RegVar("startValue", new LuaInterface.LuaCSFunction(get_startValue), new LuaInterface.LuaCSFunction(set_startValue));
		L.RegVar("endValue", new LuaInterface.LuaCSFunction(get_endValue), new LuaInterface.LuaCSFunction(set_endValue));
		L.RegVar("changeValue", new LuaInterface.LuaCSFunction(get_changeValue), new LuaInterface.LuaCSFunction(set_changeValue));
		L.RegVar("plugOptions", new LuaInterface.LuaCSFunction(get_plugOptions), new LuaInterface.LuaCSFunction(set_plugOptions));
		L.RegVar("getter", new LuaInterface.LuaCSFunction(get_getter), new LuaInterface.LuaCSFunction(set_getter));
		L.RegVar("setter", new LuaInterface.LuaCSFunction(get_setter), new LuaInterface.LuaCSFunction(set_setter));
		// EndClass closes the registration opened by BeginClass, so any new function or field for
		// this class belongs before this call.
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks the method as a native callback, which ahead-of-time
	/// compiled builds need before a static method can be passed to Lua. ChangeStartValue takes
	/// exactly three values from Lua: the tween, the new start value and a duration.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeStartValue(System.IntPtr L)
	{
		// Each callback runs inside try so that a managed exception thrown by the call is caught
		// here and reported to Lua, instead of leaving the callback.
		try
		{
			// Any count other than three is an error, so the duration cannot be left off from Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// CheckObject both fetches the object at slot 1 and checks it against the full generic
			// type, so a tween of another kind fails here before any change is made.
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> obj = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>));
			// ToVarObject converts whatever Lua value is at slot 2 into a boxed object. This
			// wrapper does no type check on it.
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			// luaL_checknumber raises a Lua error if slot 3 is not a number. The double is then
			// narrowed to float, so 0.1 becomes the nearest float value.
			System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			DG.Tweening.Tweener o = obj.ChangeStartValue(arg0, arg1);
			// The returned Tweener is pushed so Lua can chain further calls, and returning 1 tells
			// Lua that one result is on the stack.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// toluaL_exception turns the caught exception into a Lua error, and its return value
			// is handed straight back as this callback's result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// ChangeEndValue has two C# overloads, and the argument count picks the branch. Three values
	/// mean (tween, newEnd, flag), and four mean (tween, newEnd, duration, flag).
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeEndValue(System.IntPtr L)
	{
		try
		{
			// For a callback, lua_gettop is the number of arguments, including the tween at slot
			// 1.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// CheckTypes tests the slots from 1 onward against the listed types. Because it has
			// vetted them, the reads below use the unchecked ToObject and lua_to* functions
			// instead of the check variants.
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>), typeof(System.Object), typeof(bool)))
			{
				DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> obj = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
				// lua_toboolean reads the flag at slot 3, which CheckTypes has already matched as
				// a bool.
				System.Boolean arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				DG.Tweening.Tweener o = obj.ChangeEndValue(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>), typeof(System.Object), typeof(float), typeof(bool)))
			{
				// The tween and value reads are the same as in the three-argument branch; the
				// extra duration at slot 3 only moves the flag to slot 4.
				DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> obj = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
				// lua_tonumber returns slot 3 as a double, narrowed here to float. CheckTypes has
				// already required a number there.
				System.Single arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				System.Boolean arg2 = LuaInterface.LuaDLL.lua_toboolean(L, 4);
				DG.Tweening.Tweener o = obj.ChangeEndValue(arg0, arg1, arg2);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Reached when the count is neither 3 nor 4, or when the types do not fit either
				// signature. luaL_throw raises a Lua error carrying the full generic method name.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<string,string,DG.Tweening.Plugins.Options.StringOptions>.ChangeEndValue");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// ChangeValues replaces both the start and end values in one call and takes a duration. Lua
	/// must pass exactly four values: tween, start, end, duration.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeValues(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> obj = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>));
			// Both new values are read with ToVarObject, with no type check on this side; they
			// reach the tweener as plain objects.
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			System.Object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
			// The duration is checked as a number before the call, so a non-number at slot 4 fails
			// before ChangeValues runs and neither value is applied.
			System.Single arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			DG.Tweening.Tweener o = obj.ChangeValues(arg0, arg1, arg2);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetOptions configures the string plugin by calling TweenSettingsExtensions.SetOptions as a
	/// plain static method. Exactly four values are required, so none of its trailing parameters
	/// can be omitted from Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetOptions(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>));
			// luaL_checkboolean requires a boolean at slot 2. The overload branches elsewhere in
			// this class also read flags with lua_toboolean, but only after CheckTypes has matched
			// them.
			System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			// CheckObject returns the ScrambleMode enum value boxed, and the cast unboxes it.
			DG.Tweening.ScrambleMode arg2 = (DG.Tweening.ScrambleMode)LuaInterface.ToLua.CheckObject(L, 3, typeof(DG.Tweening.ScrambleMode));
			// CheckString reads slot 4 as the last SetOptions argument. Like the checks above, it
			// fails in the wrapper before SetOptions is called.
			System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
			DG.Tweening.Tweener o = DG.Tweening.TweenSettingsExtensions.SetOptions(arg0, arg1, arg2, arg3);
			// SetOptions returns the tweener, which is pushed so that option calls can be chained.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetSpeedBased calls DoTweenExtensions.SetSpeedBased in its one-argument or two-argument
	/// form, chosen by how many values Lua passed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpeedBased(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The type check only asks for a Tween at slot 1, but the next line casts to the
			// string tweener type. A Tween of another kind passes the check and then throws
			// InvalidCastException, which the catch block reports as a Lua error.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				DG.Tweening.Tween o = DoTweenExtensions.SetSpeedBased(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(bool)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// CheckTypes has matched slot 2 as a bool, so lua_toboolean reads the flag
				// directly.
				System.Boolean arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetSpeedBased(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any count other than 1 or 2, or a slot 2 that is not a bool, ends here with a
				// Lua error naming the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<string,string,DG.Tweening.Plugins.Options.StringOptions>.SetSpeedBased");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetRelative dispatches the same way as SetSpeedBased: one value calls the single-argument
	/// form, and two values pass the flag explicitly.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRelative(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// The tween comes back typed as Tween and is pushed, so chaining continues on the
				// same Lua object.
				DG.Tweening.Tween o = DoTweenExtensions.SetRelative(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(bool)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				System.Boolean arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				// The explicit flag from slot 2 is forwarded unchanged.
				DG.Tweening.Tween o = DoTweenExtensions.SetRelative(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any count other than 1 or 2, or a mismatched type, raises this error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<string,string,DG.Tweening.Plugins.Options.StringOptions>.SetRelative");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetDelay takes exactly two values, the tween and a delay number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetDelay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>));
			// luaL_checknumber rejects a non-number delay. A Lua integer such as 2 becomes 2.0f
			// after the cast.
			System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The result is pushed as a Tween for chaining.
			DG.Tweening.Tween o = DoTweenExtensions.SetDelay(arg0, arg1);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// From checks slot 1 against Tweener rather than Tween, matching helpers that take a Tweener,
	/// and the cast then narrows it to the string tweener.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int From(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tweener)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// The returned Tweener is pushed so the call can be chained.
				DG.Tweening.Tweener o = DoTweenExtensions.From(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tweener), typeof(bool)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				System.Boolean arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				// The flag from slot 2, already matched as a bool, is passed to the two-argument
				// form.
				DG.Tweening.Tweener o = DoTweenExtensions.From(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any count other than 1 or 2, or mismatched types, raises this error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<string,string,DG.Tweening.Plugins.Options.StringOptions>.From");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetAs has two overloads that both take two values, so the count alone cannot choose between
	/// them. The branches are tried in order with the Tween form first, and the type matched at
	/// slot 2 decides which helper overload is called.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAs(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(DG.Tweening.Tween)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// Slot 2 has passed the Tween check, so it is cast to Tween and passed as the
				// second argument.
				DG.Tweening.Tween arg1 = (DG.Tweening.Tween)LuaInterface.ToLua.ToObject(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetAs(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(DG.Tweening.TweenParams)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// Slot 2 has matched TweenParams, so the TweenParams overload of the helper is
				// called.
				DG.Tweening.TweenParams arg1 = (DG.Tweening.TweenParams)LuaInterface.ToLua.ToObject(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetAs(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Reached when the count is not 2 or slot 2 matches neither type.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<string,string,DG.Tweening.Plugins.Options.StringOptions>.SetAs");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OnWaypointChange takes the tween and a callback with an int parameter. Slot 2 may hold
	/// either a Lua function or an existing delegate object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnWaypointChange(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>));
			DG.Tweening.TweenCallback<System.Int32> arg1 = null;
			// lua_type tells whether slot 2 holds a Lua function, which decides between fetching a
			// delegate and building one.
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 // A value that is not a function must already be a TweenCallback<int> object, and
				 // CheckObject fails otherwise.
				 arg1 = (DG.Tweening.TweenCallback<System.Int32>)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback<System.Int32>));
			}
			else
			{
				// ToLuaFunction gives a managed reference to the Lua function at slot 2.
				// DelegateFactory then wraps that reference in a delegate of the requested
				// callback type.
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// The as cast yields null rather than throwing if the factory returns an object of
				// another type.
				arg1 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback<System.Int32>), func) as DG.Tweening.TweenCallback<System.Int32>;
			}

			// The delegate goes to the helper, and the returned tween is pushed for chaining.
			DG.Tweening.Tween o = DoTweenExtensions.OnWaypointChange(arg0, arg1);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OnKill uses the same function-or-delegate handling as OnWaypointChange, but with the
	/// parameterless TweenCallback type. The six handlers after it share this shape.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnKill(System.IntPtr L)
	{
		try
		{
			// Exactly two values are required: the tween and the callback.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>));
			DG.Tweening.TweenCallback arg1 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 // A TweenCallback delegate created on the C# side can be passed from Lua and is
				 // used as it is.
				 arg1 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// A Lua function is wrapped into a TweenCallback so the tween can call back into
				// Lua.
				arg1 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func) as DG.Tweening.TweenCallback;
			}

			DG.Tweening.Tween o = DoTweenExtensions.OnKill(arg0, arg1);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OnComplete hands the callback to DoTweenExtensions.OnComplete. The argument handling is the
	/// same as in OnKill.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnComplete(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>));
			DG.Tweening.TweenCallback arg1 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			// Only a real Lua function takes the wrapping path; any other value goes through
			// CheckObject as a delegate.
			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func) as DG.Tweening.TweenCallback;
			}

			// The tween returned by the helper is pushed, so Lua can keep chaining after
			// registering the handler.
			DG.Tweening.Tween o = DoTweenExtensions.OnComplete(arg0, arg1);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OnStepComplete follows the same two-value pattern, passing the callback to
	/// DoTweenExtensions.OnStepComplete.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnStepComplete(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>));
			DG.Tweening.TweenCallback arg1 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// The wrapped Lua function becomes the TweenCallback passed on.
				arg1 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func) as DG.Tweening.TweenCallback;
			}

			DG.Tweening.Tween o = DoTweenExtensions.OnStepComplete(arg0, arg1);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OnUpdate takes the tween and a callback, given either as a Lua function or as a
	/// TweenCallback object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>));
			DG.Tweening.TweenCallback arg1 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func) as DG.Tweening.TweenCallback;
			}

			// The callback is forwarded to DoTweenExtensions.OnUpdate, and the tween is pushed
			// back.
			DG.Tweening.Tween o = DoTweenExtensions.OnUpdate(arg0, arg1);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OnRewind has the same shape: exactly two values, with slot 2 turned into a TweenCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnRewind(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>));
			DG.Tweening.TweenCallback arg1 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func) as DG.Tweening.TweenCallback;
			}

			// The helper's returned tween is the single result pushed to Lua.
			DG.Tweening.Tween o = DoTweenExtensions.OnRewind(arg0, arg1);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OnPause has the same two-value shape, forwarding the callback to DoTweenExtensions.OnPause.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPause(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>));
			DG.Tweening.TweenCallback arg1 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func) as DG.Tweening.TweenCallback;
			}

			// The callback registered here and the tween result follow the pattern of the handlers
			// above.
			DG.Tweening.Tween o = DoTweenExtensions.OnPause(arg0, arg1);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OnPlay takes the tween and a Lua function or TweenCallback, and forwards it to
	/// DoTweenExtensions.OnPlay.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPlay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>));
			DG.Tweening.TweenCallback arg1 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func) as DG.Tweening.TweenCallback;
			}

			DG.Tweening.Tween o = DoTweenExtensions.OnPlay(arg0, arg1);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OnStart is the last of the callback handlers, with the same argument checks and delegate
	/// wrapping.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnStart(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>));
			DG.Tweening.TweenCallback arg1 = null;
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg1 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg1 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func) as DG.Tweening.TweenCallback;
			}

			// The callback is passed on, and the returned tween is pushed for chaining.
			DG.Tweening.Tween o = DoTweenExtensions.OnStart(arg0, arg1);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetUpdate has three forms: (tween, bool), (tween, UpdateType) and (tween, UpdateType, bool).
	/// The two two-value forms share a count, so the type at slot 2 picks between them: a boolean
	/// matches the first branch and an UpdateType value the second.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetUpdate(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(bool)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// The flag at slot 2 has been matched as a bool and is read directly.
				System.Boolean arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetUpdate(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(DG.Tweening.UpdateType)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// ToObject returns the UpdateType enum boxed, and the cast unboxes it; CheckTypes
				// has already confirmed its type.
				DG.Tweening.UpdateType arg1 = (DG.Tweening.UpdateType)LuaInterface.ToLua.ToObject(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetUpdate(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(DG.Tweening.UpdateType), typeof(bool)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				DG.Tweening.UpdateType arg1 = (DG.Tweening.UpdateType)LuaInterface.ToLua.ToObject(L, 2);
				// With three values, slot 3 carries the extra flag, already matched as a bool.
				System.Boolean arg2 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				DG.Tweening.Tween o = DoTweenExtensions.SetUpdate(arg0, arg1, arg2);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any other count or type mix raises this error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<string,string,DG.Tweening.Plugins.Options.StringOptions>.SetUpdate");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetRecyclable takes one or two values, the second being an optional bool flag.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRecyclable(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// With only the tween, the single-argument helper form is called.
				DG.Tweening.Tween o = DoTweenExtensions.SetRecyclable(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(bool)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				System.Boolean arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetRecyclable(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// A count other than 1 or 2, or a non-bool second value, ends here.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<string,string,DG.Tweening.Plugins.Options.StringOptions>.SetRecyclable");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetEase has five signatures. With two values, slot 2 decides among Ease, AnimationCurve and
	/// EaseFunction, tested in that order; three values add one float and four add two.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetEase(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(DG.Tweening.Ease)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.ToObject(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetEase(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(UnityEngine.AnimationCurve)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// An AnimationCurve object at slot 2 is cast and passed as the ease.
				UnityEngine.AnimationCurve arg1 = (UnityEngine.AnimationCurve)LuaInterface.ToLua.ToObject(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetEase(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(DG.Tweening.EaseFunction)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				DG.Tweening.EaseFunction arg1 = null;
				// lua_type again separates a Lua function from an existing EaseFunction delegate.
				LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

				if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
				{
					 // This path uses the unchecked ToObject, unlike the On... handlers, because
					 // CheckTypes has already matched slot 2 as an EaseFunction.
					 arg1 = (DG.Tweening.EaseFunction)LuaInterface.ToLua.ToObject(L, 2);
				}
				else
				{
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
					// A Lua function is wrapped as an EaseFunction, so easing calls run the Lua
					// function.
					arg1 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.EaseFunction), func) as DG.Tweening.EaseFunction;
				}

				DG.Tweening.Tween o = DoTweenExtensions.SetEase(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(DG.Tweening.Ease), typeof(float)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.ToObject(L, 2);
				// The extra number at slot 3 is narrowed from double to float before being passed
				// with the Ease value.
				System.Single arg2 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				DG.Tweening.Tween o = DoTweenExtensions.SetEase(arg0, arg1, arg2);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(DG.Tweening.Ease), typeof(float), typeof(float)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				DG.Tweening.Ease arg1 = (DG.Tweening.Ease)LuaInterface.ToLua.ToObject(L, 2);
				System.Single arg2 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				// With four values, slots 3 and 4 are both narrowed to float and passed in order.
				System.Single arg3 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				DG.Tweening.Tween o = DoTweenExtensions.SetEase(arg0, arg1, arg2, arg3);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any count outside 2 to 4, or types that fit no signature, raise this error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<string,string,DG.Tweening.Plugins.Options.StringOptions>.SetEase");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetLoops has two forms: a loop count alone, or a loop count plus a LoopType.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLoops(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(int)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// lua_tonumber returns a double, and the int cast truncates toward zero, so 3.9
				// becomes 3 and -1.5 becomes -1.
				System.Int32 arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetLoops(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(int), typeof(DG.Tweening.LoopType)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				System.Int32 arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				// The LoopType enum arrives boxed from ToObject and is unboxed by the cast.
				DG.Tweening.LoopType arg2 = (DG.Tweening.LoopType)LuaInterface.ToLua.ToObject(L, 3);
				DG.Tweening.Tween o = DoTweenExtensions.SetLoops(arg0, arg1, arg2);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any count other than 2 or 3, or mismatched types, raise this error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<string,string,DG.Tweening.Plugins.Options.StringOptions>.SetLoops");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetTarget takes exactly two values. The target is read with ToVarObject, so no type check is
	/// done on it here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTarget(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>));
			System.Object arg1 = LuaInterface.ToLua.ToVarObject(L, 2);
			// The target object is passed as it is, and the tween is returned for chaining.
			DG.Tweening.Tween o = DoTweenExtensions.SetTarget(arg0, arg1);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// SetId mirrors SetTarget: any Lua value at slot 2 becomes the id object passed to the helper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetId(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>));
			System.Object arg1 = LuaInterface.ToLua.ToVarObject(L, 2);
			// The tween is pushed back after its id is set.
			DG.Tweening.Tween o = DoTweenExtensions.SetId(arg0, arg1);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}


	/// <summary>
	/// SetAutoKill takes one or two values, the second being an optional bool flag.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAutoKill(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// With only the tween, the single-argument form is called.
				DG.Tweening.Tween o = DoTweenExtensions.SetAutoKill(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(bool)))
			{
				var arg0 = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)LuaInterface.ToLua.ToObject(L, 1);
				System.Boolean arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetAutoKill(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// A count other than 1 or 2, or a non-bool second value, ends here.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<string,string,DG.Tweening.Plugins.Options.StringOptions>.SetAutoKill");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}



	/// <summary>
	/// Runs when Lua reads tween.startValue. o is declared outside try so the catch block can tell
	/// whether the object was fetched before the failure.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_startValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject returns the object at slot 1. If it is null, the cast below still succeeds
			// and the field read throws NullReferenceException.
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> obj = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)o;
			string ret = obj.startValue;
			// The field is pushed as a Lua string, and one result is returned.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// For example, reading startValue through a nil reference leaves o null, so the error
			// reads "attempt to index startValue on a nil value". Any other failure, such as an
			// InvalidCastException for a non-null object of a different type, reports the
			// exception's own message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index startValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Runs when Lua reads tween.endValue, with the same nil handling as get_startValue.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_endValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> obj = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)o;
			string ret = obj.endValue;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index endValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Runs when Lua reads tween.changeValue, with the same structure and nil message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_changeValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> obj = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)o;
			string ret = obj.changeValue;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index changeValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns the plugin options field to Lua, using the same nil-object check as the other
	/// getters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_plugOptions(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> obj = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)o;
			DG.Tweening.Plugins.Options.StringOptions ret = obj.plugOptions;
			// plugOptions is pushed with PushValue rather than PushObject, which the chaining
			// methods use for tweens.
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index plugOptions on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns the getter delegate stored on the tween.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_getter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> obj = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)o;
			DG.Tweening.Core.DOGetter<System.String> ret = obj.getter;
			// ToLua.Push sends the delegate object itself to Lua.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index getter on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Returns the setter delegate stored on the tween, pushed the same way as the getter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_setter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> obj = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)o;
			DG.Tweening.Core.DOSetter<System.String> ret = obj.setter;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index setter on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Runs when Lua assigns tween.startValue: slot 1 is the tween and slot 2 the new value.
	/// Returning 0 tells Lua that nothing was pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_startValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> obj = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)o;
			// CheckString runs after the target is fetched. With a nil target and a valid string,
			// the assignment throws and the nil-value message is reported.
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.startValue = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index startValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns endValue from the string at slot 2, with the same nil-target message scheme.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_endValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> obj = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)o;
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.endValue = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index endValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns changeValue from the string at slot 2, in the same way as set_startValue.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_changeValue(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> obj = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)o;
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.changeValue = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index changeValue on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns plugOptions. CheckObject requires a StringOptions at slot 2, and the value read
	/// replaces the whole field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_plugOptions(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> obj = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)o;
			DG.Tweening.Plugins.Options.StringOptions arg0 = (DG.Tweening.Plugins.Options.StringOptions)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.Plugins.Options.StringOptions));
			obj.plugOptions = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index plugOptions on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns the getter from either a Lua function, which is wrapped into a
	/// DOGetter&lt;string&gt;, or an existing DOGetter&lt;string&gt; object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_getter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> obj = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)o;
			DG.Tweening.Core.DOGetter<System.String> arg0 = null;
			// Slot 2 is the assigned value; its Lua type decides whether it is wrapped or fetched
			// as a delegate.
			LuaInterface.LuaTypes funcType1 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType1 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (DG.Tweening.Core.DOGetter<System.String>)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.Core.DOGetter<System.String>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// The as cast gives null, not an exception, if the factory returns another type,
				// and that null would then be stored in the field.
				arg0 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<System.String>), func) as DG.Tweening.Core.DOGetter<System.String>;
			}

			// The new delegate replaces the tween's getter.
			obj.getter = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index getter on a nil value" : e.Message);
		}
	}

	/// <summary>
	/// Assigns the setter with the same function-or-delegate choice as set_getter, using
	/// DOSetter&lt;string&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_setter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions> obj = (DG.Tweening.Core.TweenerCore<System.String, System.String, DG.Tweening.Plugins.Options.StringOptions>)o;
			DG.Tweening.Core.DOSetter<System.String> arg0 = null;
			LuaInterface.LuaTypes funcType1 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType1 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 arg0 = (DG.Tweening.Core.DOSetter<System.String>)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.Core.DOSetter<System.String>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// A Lua function assigned here becomes the DOSetter<string> stored on the tween.
				arg0 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<System.String>), func) as DG.Tweening.Core.DOSetter<System.String>;
			}

			// The new delegate replaces the tween's setter.
			obj.setter = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index setter on a nil value" : e.Message);
		}
	}
}
