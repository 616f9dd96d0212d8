/// <summary>
/// Exposes DOTween's TweenerCore for Vector2 start and end values with VectorOptions to Lua through
/// the tolua runtime. Register must run first: it declares the Lua class
/// TweenerCore_Vector2_Vector2 with Tweener as its parent and binds each Lua-visible name to one of
/// the static callbacks here. Every callback reads its arguments from the Lua stack, with the tween
/// itself in slot 1, converts them to C# values and forwards the call to the tween, to
/// TweenSettingsExtensions or to DoTweenExtensions. It then pushes any result back. Callbacks with
/// several overloads pick one by stack size and argument types, and each callback catches C#
/// exceptions and turns them into Lua errors.
/// </summary>
public class TweenerCore_Vector2_Vector2Wrap {
	public TweenerCore_Vector2_Vector2Wrap() {
	}
	/// <summary>
	/// Must be called on a LuaState before Lua code can use this class. BeginClass and EndClass
	/// bracket the registrations, so every RegFunction and RegVar call has to sit between them.
	/// Passing Tweener as the second type makes it the parent of this class in the Lua class
	/// hierarchy.
	/// </summary>
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>), typeof(DG.Tweening.Tweener), "TweenerCore_Vector2_Vector2");
		// Each RegFunction maps a Lua method name to a callback with the LuaCSFunction signature.
		// Because the names match the callbacks, a Lua call such as tween:SetEase(e) lands in
		// SetEase below with the tween in slot 1 and e in slot 2.
		L.RegFunction("ChangeStartValue", new LuaInterface.LuaCSFunction(ChangeStartValue));
		L.RegFunction("ChangeEndValue", new LuaInterface.LuaCSFunction(ChangeEndValue));
		L.RegFunction("ChangeValues", new LuaInterface.LuaCSFunction(ChangeValues));
		L.RegFunction("SetOptions", new LuaInterface.LuaCSFunction(SetOptions));
		L.RegFunction("SetSpeedBased", new LuaInterface.LuaCSFunction(SetSpeedBased));
		L.RegFunction("SetRelative", new LuaInterface.LuaCSFunction(SetRelative));
		L.RegFunction("SetDelay", new LuaInterface.LuaCSFunction(SetDelay));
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
		// __tostring is the Lua metamethod behind tostring(), so printing a tween from Lua goes
		// through ToLua.op_ToString and not through any callback in this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a read callback with a write callback, so Lua can use startValue like a
		// field: reading tween.startValue runs get_startValue, and assigning tween.startValue = v
		// runs set_startValue.
		L.RegVar("startValue", new LuaInterface.LuaCSFunction(get_startValue), new LuaInterface.LuaCSFunction(set_startValue));
		L.RegVar("endValue", new LuaInterface.LuaCSFunction(get_endValue), new LuaInterface.LuaCSFunction(set_endValue));
		L.RegVar("changeValue", new LuaInterface.LuaCSFunction(get_changeValue), new LuaInterface.LuaCSFunction(set_changeValue));
		// plugOptions is a struct field, so its getter hands Lua a copy and only the matching
		// setter changes what the tween holds.
		L.RegVar("plugOptions", new LuaInterface.LuaCSFunction(get_plugOptions), new LuaInterface.LuaCSFunction(set_plugOptions));
		// getter and setter hold delegates; their write callbacks accept either a Lua function or
		// an existing delegate of the matching type.
		L.RegVar("getter", new LuaInterface.LuaCSFunction(get_getter), new LuaInterface.LuaCSFunction(set_getter));
		L.RegVar("setter", new LuaInterface.LuaCSFunction(get_setter), new LuaInterface.LuaCSFunction(set_setter));
		L.EndClass();
	}
	/// <summary>
	/// Lua binding for TweenerCore.ChangeStartValue, called as tween:ChangeStartValue(value,
	/// number) and requiring exactly three stack slots. The attribute marks the static method as a
	/// target for calls from native Lua code through a function pointer, which ahead-of-time
	/// compiled Unity builds need; every callback in this class carries it. The returned int tells
	/// Lua how many results were pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeStartValue(System.IntPtr L) {
		try {
			// Any other stack size is rejected here. A call that gives the value alone (two slots)
			// fails instead of falling back to a default for the number.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			// CheckObject verifies that slot 1 holds this exact tweener type and raises a Lua
			// error otherwise, so a wrong receiver never reaches the call below.
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>));
			// ToVarObject converts whatever Lua value is in slot 2 to an object without checking
			// its type. Whether that value suits a Vector2 tween is left to ChangeStartValue, and
			// any exception it throws is caught below.
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			// luaL_checknumber raises a Lua error when slot 3 is not a number or a numeric string.
			// The double it returns is narrowed to float, so a value such as 0.1 arrives as the
			// nearest float, not as exactly 0.1.
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			DG.Tweening.Tweener o = obj.ChangeStartValue(arg0, arg1);
			// The returned Tweener is pushed back so Lua can keep chaining, as in
			// tween:ChangeStartValue(v, 1):SetDelay(0.5).
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e) {
			// C# exceptions are turned into Lua errors here instead of unwinding through the
			// native Lua frames that called this function.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for ChangeEndValue with two overloads chosen by stack size: three slots mean
	/// (value, bool) and four mean (value, number, bool). The size is read once, and each branch
	/// also runs CheckTypes over every slot, starting with the tween in slot 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeEndValue(System.IntPtr L) {
		try {
			// lua_gettop counts every value on the stack, including the tween itself, so
			// tween:ChangeEndValue(v, true) gives 3.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Declaring object for slot 2 lets any Lua value through there, while slot 3 must pass
			// the bool check for this overload to be chosen.
			if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>), typeof(object), typeof(bool))) {
				// A plain ToObject is enough here because CheckTypes has already matched slot 1
				// against this tweener type.
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
				// lua_toboolean follows Lua truthiness: only nil and false give false, so a 0
				// passed from Lua reads as true.
				bool arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				DG.Tweening.Tweener o = obj.ChangeEndValue(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>), typeof(object), typeof(float), typeof(bool))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
				// lua_tonumber is used unchecked because CheckTypes has already vetted slot 3 as a
				// number. The double is narrowed to float, so 2 arrives as 2.0f.
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				bool arg2 = LuaInterface.LuaDLL.lua_toboolean(L, 4);
				DG.Tweening.Tweener o = obj.ChangeEndValue(arg0, arg1, arg2);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else {
				// Any other stack size, such as two slots or five, or a type combination that
				// neither branch accepts, ends here with a Lua error naming the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.ChangeEndValue");
			}
		}
		catch (System.Exception e) {
			// Exceptions from the conversions above or from ChangeEndValue itself become Lua
			// errors here.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for ChangeValues, requiring exactly four slots: the tween, a new start value, a
	/// new end value and a number. Both values pass through ToVarObject unchecked, so only
	/// ChangeValues itself enforces their types.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeValues(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>));
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			object arg1 = LuaInterface.ToLua.ToVarObject(L, 3);
			// A non-numeric fourth argument raises a Lua error here, before ChangeValues runs, so
			// the tween is not touched in that case.
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			DG.Tweening.Tweener o = obj.ChangeValues(arg0, arg1, arg2);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for the SetOptions extensions on this tweener type. Two slots pass one bool, and
	/// three slots pass an AxisConstraint followed by a bool. Unlike most callbacks here, it calls
	/// DOTween's TweenSettingsExtensions directly instead of DoTweenExtensions.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetOptions(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// For this overload, slot 2 must pass CheckTypes as a bool. With only two slots, the
			// AxisConstraint form is never considered.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>), typeof(bool))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				bool arg0 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				// The extension method is called in static form, with self as the first argument,
				// which is equivalent to writing self.SetOptions(arg0).
				DG.Tweening.Tweener o = DG.Tweening.TweenSettingsExtensions.SetOptions(self, arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>), typeof(DG.Tweening.AxisConstraint), typeof(bool))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// CheckTypes has already confirmed that slot 2 holds an AxisConstraint. ToObject
				// returns it as an object, and the cast unboxes it back to the enum.
				DG.Tweening.AxisConstraint arg0 = (DG.Tweening.AxisConstraint)LuaInterface.ToLua.ToObject(L, 2);
				bool arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				DG.Tweening.Tweener o = DG.Tweening.TweenSettingsExtensions.SetOptions(self, arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else {
				// Reached when the count is neither 2 nor 3, or when the slot types match neither
				// overload.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.SetOptions");
			}
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for SetSpeedBased, forwarded to DoTweenExtensions either with no extra argument
	/// or with one bool.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetSpeedBased(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// CheckTypes tests slot 1 only against the Tween base type, so the cast on the next
			// line is what pins the receiver to this Vector2 tweener. A tween of another type
			// makes that cast throw InvalidCastException, which the catch turns into a Lua error.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// One slot selects the form without a flag; whatever default applies is decided
				// inside DoTweenExtensions.SetSpeedBased.
				DG.Tweening.Tween o = DoTweenExtensions.SetSpeedBased(self);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(bool))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// The flag is read with Lua truthiness, so only nil or false count as false.
				bool arg0 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetSpeedBased(self, arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else {
				// Zero slots, or three and more, end here with a Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.SetSpeedBased");
			}
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for SetRelative, dispatched on stack size in the same way as SetSpeedBased: one
	/// slot for the bare call, and two when a bool follows the tween.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRelative(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// As with the other Tween-typed checks, a tween of another type passes this check and
			// then fails at the cast, landing in the catch.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				DG.Tweening.Tween o = DoTweenExtensions.SetRelative(self);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(bool))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// The bool in slot 2 is read with Lua truthiness before it is passed on.
				bool arg0 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetRelative(self, arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else {
				// Any count other than 1 or 2, or a slot 2 that fails the bool check, ends here.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.SetRelative");
			}
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for SetDelay, requiring exactly two slots: the tween and a number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetDelay(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>));
			// luaL_checknumber rejects a non-numeric delay with a Lua error. A value such as 0.25
			// reaches DoTweenExtensions as 0.25f.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			DG.Tweening.Tween o = DoTweenExtensions.SetDelay(self, arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for From, with either no extra argument or one bool. Slot 1 is checked against
	/// Tweener here, not Tween, which matches the Tweener type the call returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int From(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tweener))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// The bare form forwards only the tween; any default is applied inside
				// DoTweenExtensions.From.
				DG.Tweening.Tweener o = DoTweenExtensions.From(self);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tweener), typeof(bool))) {
				// The cast to this Vector2 tweener type still throws for any other Tweener that
				// passed the check above, and the catch reports it.
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				bool arg0 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tweener o = DoTweenExtensions.From(self, arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else {
				// Reached with a wrong count or with a slot 2 that is not a bool.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.From");
			}
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for SetAs with two overloads of the same stack size, so the choice rests only on
	/// the type of slot 2: another Tween or a TweenParams. The Tween check is tried first.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAs(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(DG.Tweening.Tween))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// The argument is taken as the base Tween type, so any kind of tween can be
				// passed, not only Vector2 tweeners.
				DG.Tweening.Tween arg0 = (DG.Tweening.Tween)LuaInterface.ToLua.ToObject(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetAs(self, arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(DG.Tweening.TweenParams))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// TweenParams is a class, so this cast is a reference conversion rather than an
				// unboxing.
				DG.Tweening.TweenParams arg0 = (DG.Tweening.TweenParams)LuaInterface.ToLua.ToObject(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetAs(self, arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else {
				// Reached with a count other than 2 or with a slot 2 that matches neither Tween
				// nor TweenParams.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.SetAs");
			}
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for OnWaypointChange, taking the tween and one callback. The callback can be a
	/// Lua function, which is wrapped into a TweenCallback&lt;int&gt; delegate, or an existing C#
	/// delegate of that type handed back from Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnWaypointChange(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>));
			// arg0 starts as null and is assigned by exactly one of the two branches below.
			DG.Tweening.TweenCallback<int> arg0 = null;
			// The Lua type of slot 2 chooses the path: only LUA_TFUNCTION is wrapped, and every
			// other value must already be a TweenCallback<int> object.
			LuaInterface.LuaTypes funcType = LuaInterface.LuaDLL.lua_type(L, 2);
			if (funcType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
				 // CheckObject raises a Lua error when slot 2 is neither a Lua function nor a
				 // delegate of the expected type.
				 arg0 = (DG.Tweening.TweenCallback<int>)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback<int>));
			} else {
				// ToLuaFunction gives a C# handle on the Lua function, which is then passed to
				// DelegateFactory.CreateDelegate together with the target delegate type.
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// The as-cast yields null instead of throwing when CreateDelegate returns
				// something other than a TweenCallback<int>.
				arg0 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback<int>), func) as DG.Tweening.TweenCallback<int>;
			}
			DG.Tweening.Tween o = DoTweenExtensions.OnWaypointChange(self, arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for OnKill. It has the same shape as OnWaypointChange but uses the parameterless
	/// TweenCallback delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnKill(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>));
			DG.Tweening.TweenCallback arg0 = null;
			// Only a Lua function is wrapped; a delegate created earlier on the C# side is passed
			// straight through after the type check in CheckObject.
			LuaInterface.LuaTypes funcType = LuaInterface.LuaDLL.lua_type(L, 2);
			if (funcType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
				 arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback));
			} else {
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// CreateDelegate is called again on every call to OnKill, even when the same Lua
				// function is passed each time.
				arg0 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func) as DG.Tweening.TweenCallback;
			}
			DG.Tweening.Tween o = DoTweenExtensions.OnKill(self, arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for OnComplete, requiring exactly the tween and one callback. The callback is
	/// either a Lua function to wrap or a ready TweenCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnComplete(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>));
			DG.Tweening.TweenCallback arg0 = null;
			// Checking lua_type first lets Lua code pass a plain function, while C# delegates
			// stored in Lua variables still go through CheckObject.
			LuaInterface.LuaTypes funcType = LuaInterface.LuaDLL.lua_type(L, 2);
			if (funcType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
				 arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback));
			} else {
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func) as DG.Tweening.TweenCallback;
			}
			// The delegate is handed to DoTweenExtensions.OnComplete, and the tween it returns is
			// pushed for chaining.
			DG.Tweening.Tween o = DoTweenExtensions.OnComplete(self, arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for OnStepComplete, built the same way as OnComplete: two slots, with the second
	/// slot a Lua function or a TweenCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnStepComplete(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>));
			DG.Tweening.TweenCallback arg0 = null;
			// A value in slot 2 that is neither a Lua function nor a TweenCallback makes
			// CheckObject raise a Lua error before DoTweenExtensions is reached.
			LuaInterface.LuaTypes funcType = LuaInterface.LuaDLL.lua_type(L, 2);
			if (funcType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
				 arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback));
			} else {
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func) as DG.Tweening.TweenCallback;
			}
			DG.Tweening.Tween o = DoTweenExtensions.OnStepComplete(self, arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for OnUpdate, with the same two-slot callback handling as OnComplete.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnUpdate(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>));
			DG.Tweening.TweenCallback arg0 = null;
			LuaInterface.LuaTypes funcType = LuaInterface.LuaDLL.lua_type(L, 2);
			if (funcType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
				 arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback));
			} else {
				// The Lua function handle from slot 2 becomes the target of the delegate built by
				// DelegateFactory.
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func) as DG.Tweening.TweenCallback;
			}
			DG.Tweening.Tween o = DoTweenExtensions.OnUpdate(self, arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for OnRewind, with the same two-slot callback handling as OnComplete.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnRewind(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>));
			DG.Tweening.TweenCallback arg0 = null;
			LuaInterface.LuaTypes funcType = LuaInterface.LuaDLL.lua_type(L, 2);
			if (funcType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
				 // Existing delegates are accepted only if they are exactly a TweenCallback; a
				 // TweenCallback<int> would fail this check.
				 arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback));
			} else {
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func) as DG.Tweening.TweenCallback;
			}
			DG.Tweening.Tween o = DoTweenExtensions.OnRewind(self, arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for OnPause, with the same two-slot callback handling as OnComplete.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPause(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>));
			DG.Tweening.TweenCallback arg0 = null;
			LuaInterface.LuaTypes funcType = LuaInterface.LuaDLL.lua_type(L, 2);
			if (funcType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
				 arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback));
			} else {
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// The wrapped delegate is built for the parameterless TweenCallback type, so the
				// Lua function receives no arguments from it.
				arg0 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func) as DG.Tweening.TweenCallback;
			}
			DG.Tweening.Tween o = DoTweenExtensions.OnPause(self, arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for OnPlay, with the same two-slot callback handling as OnComplete.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnPlay(System.IntPtr L) {
		try {
			// Exactly two slots are required; calling it with no callback raises a Lua error here.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>));
			DG.Tweening.TweenCallback arg0 = null;
			LuaInterface.LuaTypes funcType = LuaInterface.LuaDLL.lua_type(L, 2);
			if (funcType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
				 arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback));
			} else {
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func) as DG.Tweening.TweenCallback;
			}
			DG.Tweening.Tween o = DoTweenExtensions.OnPlay(self, arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for OnStart, with the same two-slot callback handling as OnComplete.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnStart(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>));
			DG.Tweening.TweenCallback arg0 = null;
			LuaInterface.LuaTypes funcType = LuaInterface.LuaDLL.lua_type(L, 2);
			if (funcType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
				 arg0 = (DG.Tweening.TweenCallback)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.TweenCallback));
			} else {
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.TweenCallback), func) as DG.Tweening.TweenCallback;
			}
			// The return value of DoTweenExtensions.OnStart, not self, is what gets pushed back to
			// Lua.
			DG.Tweening.Tween o = DoTweenExtensions.OnStart(self, arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for SetUpdate with three overloads: (bool), (UpdateType) and (UpdateType, bool).
	/// The two two-slot forms differ only in the type of slot 2, and the bool check is tried before
	/// the UpdateType check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetUpdate(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(bool))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				bool arg0 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetUpdate(self, arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(DG.Tweening.UpdateType))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// UpdateType is an enum; ToObject returns it boxed, and the cast unboxes it.
				DG.Tweening.UpdateType arg0 = (DG.Tweening.UpdateType)LuaInterface.ToLua.ToObject(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetUpdate(self, arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(DG.Tweening.UpdateType), typeof(bool))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				DG.Tweening.UpdateType arg0 = (DG.Tweening.UpdateType)LuaInterface.ToLua.ToObject(L, 2);
				// In the three-slot form the flag follows the update type and is read with Lua
				// truthiness.
				bool arg1 = LuaInterface.LuaDLL.lua_toboolean(L, 3);
				DG.Tweening.Tween o = DoTweenExtensions.SetUpdate(self, arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else {
				// Reached with a count outside 2 to 3, or with slot types that match none of the
				// three forms.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.SetUpdate");
			}
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for SetRecyclable, with either no extra argument or one bool, dispatched like
	/// SetSpeedBased.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetRecyclable(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				DG.Tweening.Tween o = DoTweenExtensions.SetRecyclable(self);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(bool))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				bool arg0 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetRecyclable(self, arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else {
				// Any other count, or a slot 2 that is not a bool, ends here.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.SetRecyclable");
			}
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for SetEase with five overloads. Three take two slots and are told apart by slot
	/// 2: an Ease enum, an AnimationCurve or an EaseFunction. Three slots add one number after an
	/// Ease, and four slots add two. The first branch whose CheckTypes passes is taken.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetEase(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(DG.Tweening.Ease))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// The Ease value is unboxed from the object that ToObject returns.
				DG.Tweening.Ease arg0 = (DG.Tweening.Ease)LuaInterface.ToLua.ToObject(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetEase(self, arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(UnityEngine.AnimationCurve))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// AnimationCurve is a class, so the cast here is a reference conversion with no
				// unboxing.
				UnityEngine.AnimationCurve arg0 = (UnityEngine.AnimationCurve)LuaInterface.ToLua.ToObject(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetEase(self, arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(DG.Tweening.EaseFunction))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				DG.Tweening.EaseFunction arg0 = null;
				LuaInterface.LuaTypes funcType = LuaInterface.LuaDLL.lua_type(L, 2);
				if (funcType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
					 // Unlike the callback binders above, this path uses ToObject with no further
					 // check, relying on CheckTypes having already matched EaseFunction.
					 arg0 = (DG.Tweening.EaseFunction)LuaInterface.ToLua.ToObject(L, 2);
				} else {
					LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
					// A Lua function is wrapped into an EaseFunction delegate, so it is the Lua
					// code that computes the easing.
					arg0 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.EaseFunction), func) as DG.Tweening.EaseFunction;
				}
				DG.Tweening.Tween o = DoTweenExtensions.SetEase(self, arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(DG.Tweening.Ease), typeof(float))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				DG.Tweening.Ease arg0 = (DG.Tweening.Ease)LuaInterface.ToLua.ToObject(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				DG.Tweening.Tween o = DoTweenExtensions.SetEase(self, arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(DG.Tweening.Ease), typeof(float), typeof(float))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				DG.Tweening.Ease arg0 = (DG.Tweening.Ease)LuaInterface.ToLua.ToObject(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				DG.Tweening.Tween o = DoTweenExtensions.SetEase(self, arg0, arg1, arg2);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else {
				// Reached when no branch matches, for example with five slots or a number in slot
				// 2.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.SetEase");
			}
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for SetLoops: either a loop count alone or a count followed by a LoopType.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLoops(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(int))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				// The number is read as a double and cast to int, which truncates toward zero, so
				// a 3.9 that got past the check would become 3.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetLoops(self, arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(int), typeof(DG.Tweening.LoopType))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				// The LoopType enum in slot 3 is unboxed from the object returned by ToObject.
				DG.Tweening.LoopType arg1 = (DG.Tweening.LoopType)LuaInterface.ToLua.ToObject(L, 3);
				DG.Tweening.Tween o = DoTweenExtensions.SetLoops(self, arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else {
				// Reached with a count other than 2 or 3, or with slot types that match neither
				// form.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.SetLoops");
			}
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for SetTarget, requiring exactly two slots. Slot 2 can hold any Lua value and is
	/// converted by ToVarObject without a type check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTarget(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>));
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			// Whatever object ToVarObject produced is passed on unchanged to
			// DoTweenExtensions.SetTarget.
			DG.Tweening.Tween o = DoTweenExtensions.SetTarget(self, arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for SetId, with the same shape as SetTarget: any Lua value in slot 2 becomes the
	/// object passed on.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetId(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.CheckObject(L, 1, typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>));
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
			DG.Tweening.Tween o = DoTweenExtensions.SetId(self, arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Lua binding for SetAutoKill, with either no extra argument or one bool, dispatched like
	/// SetSpeedBased.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAutoKill(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				DG.Tweening.Tween o = DoTweenExtensions.SetAutoKill(self);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(DG.Tweening.Tween), typeof(bool))) {
				DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> self = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)LuaInterface.ToLua.ToObject(L, 1);
				bool arg0 = LuaInterface.LuaDLL.lua_toboolean(L, 2);
				DG.Tweening.Tween o = DoTweenExtensions.SetAutoKill(self, arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else {
				// Any other count, or a slot 2 that is not a bool, ends here.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<UnityEngine.Vector2,UnityEngine.Vector2,DG.Tweening.Plugins.Options.VectorOptions>.SetAutoKill");
			}
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	/// <summary>
	/// Read callback for startValue, run when Lua evaluates tween.startValue. o is declared outside
	/// the try so the catch can tell a nil receiver apart from other failures and choose the
	/// matching message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_startValue(System.IntPtr L) {
		object o = null;
		try {
			// If slot 1 is nil, o becomes null and the cast of null succeeds. The field read then
			// throws NullReferenceException, and the catch reports "attempt to index startValue on
			// a nil value".
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The cast is the only type check. A non-null receiver of another type throws
			// InvalidCastException, which is reported with that exception's own message because o
			// is not null.
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o;
			// Vector2 is a struct, so ret is a copy of the field. Changing the pushed value on the
			// Lua side changes the tween only if it is assigned back through set_startValue.
			UnityEngine.Vector2 ret = obj.startValue;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index startValue on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Read callback for endValue, with the same nil handling and copy behaviour as get_startValue.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_endValue(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o;
			UnityEngine.Vector2 ret = obj.endValue;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index endValue on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Read callback for changeValue, with the same nil handling as get_startValue. The stored
	/// field is returned as it is and is not recomputed from the start and end values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_changeValue(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o;
			UnityEngine.Vector2 ret = obj.changeValue;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index changeValue on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Read callback for plugOptions. It uses PushValue for this value type, where the Vector2
	/// getters use Push.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_plugOptions(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o;
			// Reading the struct field copies it; changes made from Lua reach the tween only
			// through set_plugOptions.
			DG.Tweening.Plugins.Options.VectorOptions ret = obj.plugOptions;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index plugOptions on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Read callback for the getter delegate. The delegate object itself is pushed, so Lua can
	/// store it and later hand it back to set_getter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_getter(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o;
			DG.Tweening.Core.DOGetter<UnityEngine.Vector2> ret = obj.getter;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index getter on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Read callback for the setter delegate, with the same nil handling as the other getters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_setter(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o;
			DG.Tweening.Core.DOSetter<UnityEngine.Vector2> ret = obj.setter;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index setter on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Write callback for startValue, run on tween.startValue = v. It assigns the field directly
	/// without calling ChangeStartValue and returns 0 because it pushes no results.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_startValue(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o;
			// ToVector2 turns the Lua value in slot 2 into a Vector2 before the assignment.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.startValue = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index startValue on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Write callback for endValue. Like set_startValue, it stores the field directly and returns
	/// 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_endValue(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o;
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.endValue = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index endValue on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Write callback for changeValue. The three Vector2 setters are independent, so assigning one
	/// of them here never updates the other two.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_changeValue(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o;
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.changeValue = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index changeValue on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Write callback for plugOptions. Unlike the Vector2 setters, it passes the new value through
	/// CheckObject, which raises a Lua error unless slot 2 holds a VectorOptions.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_plugOptions(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o;
			DG.Tweening.Plugins.Options.VectorOptions arg0 = (DG.Tweening.Plugins.Options.VectorOptions)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.Plugins.Options.VectorOptions));
			obj.plugOptions = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index plugOptions on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Write callback for the getter delegate. It accepts either a Lua function, wrapped into a
	/// DOGetter&lt;Vector2&gt; by DelegateFactory, or an existing delegate of that type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_getter(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o;
			DG.Tweening.Core.DOGetter<UnityEngine.Vector2> arg0 = null;
			// Anything that is not a Lua function must already be a DOGetter<Vector2>, or
			// CheckObject raises a Lua error.
			LuaInterface.LuaTypes funcType = LuaInterface.LuaDLL.lua_type(L, 2);
			
			if (funcType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
				 arg0 = (DG.Tweening.Core.DOGetter<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>));
			}
			else {
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), func) as DG.Tweening.Core.DOGetter<UnityEngine.Vector2>;
			}
			
			// The stored delegate is replaced outright; the previous one is not kept or chained.
			obj.getter = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index getter on a nil value" : e.Message);
		}
	}
	/// <summary>
	/// Write callback for the setter delegate. It is built like set_getter, but wraps a Lua
	/// function into a DOSetter&lt;Vector2&gt;.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_setter(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions> obj = (DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>)o;
			DG.Tweening.Core.DOSetter<UnityEngine.Vector2> arg0 = null;
			LuaInterface.LuaTypes funcType = LuaInterface.LuaDLL.lua_type(L, 2);
			
			// A value in slot 2 that is not a Lua function must already be a DOSetter<Vector2> for
			// CheckObject to accept it.
			if (funcType != LuaInterface.LuaTypes.LUA_TFUNCTION) {
				 arg0 = (DG.Tweening.Core.DOSetter<UnityEngine.Vector2>)LuaInterface.ToLua.CheckObject(L, 2, typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>));
			}
			else {
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				arg0 = DelegateFactory.CreateDelegate(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), func) as DG.Tweening.Core.DOSetter<UnityEngine.Vector2>;
			}
			
			// The delegate is assigned and 0 is returned, so nothing is pushed back to Lua.
			obj.setter = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index setter on a nil value" : e.Message);
		}
	}
}
