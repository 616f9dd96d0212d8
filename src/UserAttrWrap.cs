/*
 * Exposes UserAttr to Lua scripts through ToLua: Register builds a Lua class table whose entries
 * point at the static callbacks below, and Lua reaches the object only through them. Each callback
 * reads its arguments from the Lua stack, with the UserAttr instance at index 1. It forwards them
 * to the same-named UserAttr member, pushes any result and returns how many values it pushed.
 * Method callbacks check argument count and types strictly. Property getters and setters fetch the
 * instance without a type check and rely on their catch block to turn a nil receiver into a Lua
 * indexing error. Register must run on a LuaState before any Lua code touches UserAttr, and
 * nothing here keeps state between calls.
 */
using System;
using System.IO;

using UnityEngine.UI;
using DG.Tweening;
using LuaInterface;
using UnityEngine;

/// <summary>
/// Holds no fields; every member is static and works only on the Lua state handed to it.
/// </summary>
public class UserAttrWrap
{
    /// <summary>
    /// Binds UserAttr into the given LuaState. Every Reg call between BeginClass and EndClass
    /// attaches to the UserAttr class table, so a registration moved outside that pair would not
    /// belong to this class.
    /// </summary>
    public static void Register(LuaState L)
    {
        // System.Object is given as the base type, so the UserAttr table inherits from the table
        // ToLua keeps for System.Object.
        L.BeginClass(typeof(UserAttr), typeof(System.Object), null);
        // Method entries are meant to be called with colon syntax from Lua, which places the
        // instance at stack index 1 where each callback looks for it.
        L.RegFunction("SetAttr", new LuaCSFunction(SetAttr));
        L.RegFunction("GetAttr", new LuaCSFunction(GetAttr));
        L.RegFunction("ResetAttr", new LuaCSFunction(ResetAttr));
        L.RegFunction("GetUserInfo", new LuaCSFunction(GetUserInfo));
        L.RegFunction("InitUserInfo", new LuaCSFunction(InitUserInfo));
        L.RegFunction("ChangeUserInfo", new LuaCSFunction(ChangeUserInfo));
        L.RegFunction("Test", new LuaCSFunction(Test));
        // New is the constructor entry, and __tostring routes Lua's tostring on an instance
        // through ToLua's generic conversion.
        L.RegFunction("New", _CreateUserAttr);
        L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
        // RegVar pairs a getter and a setter for each property: reading obj.tNickName in Lua runs
        // get_tNickName, and assigning to it runs set_tNickName. Every property registered here is
        // writable from Lua.
        L.RegVar("tNickName", new LuaCSFunction(get_tNickName), new LuaCSFunction(set_tNickName));
        L.RegVar("tUserId", new LuaCSFunction(get_tUserId), new LuaCSFunction(set_tUserId));
        L.RegVar("tServerId", new LuaCSFunction(get_tServerId), new LuaCSFunction(set_tServerId));
        L.RegVar("tStrRoleHead", new LuaCSFunction(get_tStrRoleHead), new LuaCSFunction(set_tStrRoleHead));
        L.RegVar("tNowTroopId", new LuaCSFunction(get_tNowTroopId), new LuaCSFunction(set_tNowTroopId));
        L.RegVar("tNowMainHeroId", new LuaCSFunction(get_tNowMainHeroId), new LuaCSFunction(set_tNowMainHeroId));
        L.RegVar("tCreateTime", new LuaCSFunction(get_tCreateTime), new LuaCSFunction(set_tCreateTime));
        L.RegVar("tOnlineTime", new LuaCSFunction(get_tOnlineTime), new LuaCSFunction(set_tOnlineTime));
        L.RegVar("tLoginUT", new LuaCSFunction(get_tLoginUT), new LuaCSFunction(set_tLoginUT));
        L.RegVar("tMaxBattleEffect", new LuaCSFunction(get_tMaxBattleEffect), new LuaCSFunction(set_tMaxBattleEffect));
        // The mSrc properties are registered exactly like the t ones, so on the Lua side the two
        // groups behave the same.
        L.RegVar("mSrcMaxBattleEffect", new LuaCSFunction(get_mSrcMaxBattleEffect), new LuaCSFunction(set_mSrcMaxBattleEffect));
        L.RegVar("tBattleEffect", new LuaCSFunction(get_tBattleEffect), new LuaCSFunction(set_tBattleEffect));
        L.RegVar("mSrcBattleEffect", new LuaCSFunction(get_mSrcBattleEffect), new LuaCSFunction(set_mSrcBattleEffect));
        L.RegVar("mSrcLv", new LuaCSFunction(get_mSrcLv), new LuaCSFunction(set_mSrcLv));
        L.RegVar("mSrcStrength", new LuaCSFunction(get_mSrcStrength), new LuaCSFunction(set_mSrcStrength));
        L.RegVar("tIsChangeNickName", new LuaCSFunction(get_tIsChangeNickName), new LuaCSFunction(set_tIsChangeNickName));
        L.RegVar("tQQ", new LuaCSFunction(get_tQQ), new LuaCSFunction(set_tQQ));
        L.RegVar("mIsNeedShowVipEnter", new LuaCSFunction(get_mIsNeedShowVipEnter), new LuaCSFunction(set_mIsNeedShowVipEnter));
        // Closes the class table; members registered after this point are not attached to
        // UserAttr.
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks the method as a native callback, which ahead-of-time builds need before
    /// Lua can call a static C# method.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateUserAttr(IntPtr L)
    {
        try
        {
            // Only a zero-argument call builds an object. UserAttr.New() works, but UserAttr:New()
            // passes the class table as an argument, so count is 1 and the error branch runs.
            int count = LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                UserAttr obj = new UserAttr();
                // Pushing the new object leaves exactly one value on the stack, which matches the
                // returned 1.
                ToLua.PushObject(L, obj);
                return 1;
            }
            else
            {
                // Any argument at all raises a Lua error with this message instead of building an
                // object.
                return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UserAttr.New");
            }
        }
        catch (Exception e)
        {
            // A C# exception, including one thrown by the UserAttr constructor, is converted to a
            // Lua error here instead of escaping through the native call boundary.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetAttr(IntPtr L)
    {
        try
        {
            // Expects three slots: the instance, the attribute kind and the value. Any other count
            // fails before anything is set.
            ToLua.CheckArgsCount(L, 3);
            UserAttr obj = (UserAttr)ToLua.CheckObject(L, 1, typeof(UserAttr));
            // The kind must arrive as an AttrType value that ToLua.CheckObject accepts; anything
            // else raises a Lua error.
            AttrType arg0 = (AttrType)ToLua.CheckObject(L, 2, typeof(AttrType));
            // The Lua number is truncated toward zero by the cast, so 12.9 is stored as 12 and
            // -2.5 as -2.
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
            obj.SetAttr(arg0, arg1);
            // Returns 0 because nothing is pushed back for Lua to receive.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetAttr(IntPtr L)
    {
        try
        {
            // Expects two slots: the instance and the attribute kind to look up.
            ToLua.CheckArgsCount(L, 2);
            UserAttr obj = (UserAttr)ToLua.CheckObject(L, 1, typeof(UserAttr));
            AttrType arg0 = (AttrType)ToLua.CheckObject(L, 2, typeof(AttrType));
            int o = obj.GetAttr(arg0);
            // The int result is pushed as a Lua integer and becomes the single value returned to
            // the caller.
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ResetAttr(IntPtr L)
    {
        try
        {
            // Only the instance is accepted; an extra argument is reported as an error, not
            // ignored.
            ToLua.CheckArgsCount(L, 1);
            UserAttr obj = (UserAttr)ToLua.CheckObject(L, 1, typeof(UserAttr));
            obj.ResetAttr();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetUserInfo(IntPtr L)
    {
        try
        {
            // Needs the instance and a BinaryReader object that was created on the C# side and
            // handed to Lua. A Lua string or table fails the type check.
            ToLua.CheckArgsCount(L, 2);
            UserAttr obj = (UserAttr)ToLua.CheckObject(L, 1, typeof(UserAttr));
            System.IO.BinaryReader arg0 = (System.IO.BinaryReader)ToLua.CheckObject(L, 2, typeof(System.IO.BinaryReader));
            // The reader is passed by reference, so any change UserAttr.GetUserInfo makes to it is
            // visible to the Lua code that still holds the same reader.
            obj.GetUserInfo(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int InitUserInfo(IntPtr L)
    {
        try
        {
            // Same contract as GetUserInfo: exactly two slots, the instance and a BinaryReader.
            ToLua.CheckArgsCount(L, 2);
            UserAttr obj = (UserAttr)ToLua.CheckObject(L, 1, typeof(UserAttr));
            System.IO.BinaryReader arg0 = (System.IO.BinaryReader)ToLua.CheckObject(L, 2, typeof(System.IO.BinaryReader));
            // Nothing is pushed back, so the Lua caller sees no return value and reads any results
            // through the properties afterwards.
            obj.InitUserInfo(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ChangeUserInfo(IntPtr L)
    {
        try
        {
            // Same two-slot contract as the other reader methods; a missing reader is an
            // argument-count error.
            ToLua.CheckArgsCount(L, 2);
            UserAttr obj = (UserAttr)ToLua.CheckObject(L, 1, typeof(UserAttr));
            System.IO.BinaryReader arg0 = (System.IO.BinaryReader)ToLua.CheckObject(L, 2, typeof(System.IO.BinaryReader));
            obj.ChangeUserInfo(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Test(IntPtr L)
    {
        try
        {
            // Also takes the instance and a BinaryReader and, like the other reader methods,
            // returns no values to Lua.
            ToLua.CheckArgsCount(L, 2);
            UserAttr obj = (UserAttr)ToLua.CheckObject(L, 1, typeof(UserAttr));
            System.IO.BinaryReader arg0 = (System.IO.BinaryReader)ToLua.CheckObject(L, 2, typeof(System.IO.BinaryReader));
            obj.Test(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_tNickName(IntPtr L)
    {
        // Declared outside the try so the catch can tell a nil receiver apart from other failures.
        object o = null;

        try
        {
            // ToObject does no type check, so a nil receiver gives null. The cast then succeeds,
            // and the property read throws NullReferenceException, which the catch reports as
            // indexing nil. A receiver of another type fails the cast instead and keeps that
            // exception's own message.
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            string ret = obj.tNickName;
            // A string property is pushed as a Lua string, giving one return value.
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            // Uses the Lua-style nil message only when the receiver was null; any other failure
            // passes on the C# exception's message.
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tNickName on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_tUserId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Integer properties follow the same path as the string getter, each pushing one Lua
            // integer.
            int ret = obj.tUserId;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tUserId on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_tServerId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Same receiver handling as get_tNickName; only the property read and the pushed type
            // differ.
            int ret = obj.tServerId;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tServerId on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_tStrRoleHead(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // String property read the same way as tNickName, returned as one Lua string.
            string ret = obj.tStrRoleHead;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tStrRoleHead on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_tNowTroopId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Integer read, pushed as one Lua integer; a nil receiver ends in the catch with the
            // nil message.
            int ret = obj.tNowTroopId;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tNowTroopId on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_tNowMainHeroId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            int ret = obj.tNowMainHeroId;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tNowMainHeroId on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_tCreateTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Pushed as a Lua integer with no conversion; the Lua side gets the same int value
            // stored on the object.
            int ret = obj.tCreateTime;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tCreateTime on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_tOnlineTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            int ret = obj.tOnlineTime;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tOnlineTime on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_tLoginUT(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Integer getter with the same shape; a non-UserAttr receiver ends in the catch with
            // the cast's message.
            int ret = obj.tLoginUT;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tLoginUT on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_tMaxBattleEffect(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // tMaxBattleEffect and mSrcMaxBattleEffect are read independently; neither getter
            // touches the other value.
            int ret = obj.tMaxBattleEffect;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tMaxBattleEffect on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_mSrcMaxBattleEffect(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            int ret = obj.mSrcMaxBattleEffect;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mSrcMaxBattleEffect on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_tBattleEffect(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Integer getter with the same nil-receiver reporting as the others.
            int ret = obj.tBattleEffect;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tBattleEffect on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_mSrcBattleEffect(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            int ret = obj.mSrcBattleEffect;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mSrcBattleEffect on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_mSrcLv(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Integer property pushed unchanged as one Lua integer.
            int ret = obj.mSrcLv;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mSrcLv on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_mSrcStrength(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            int ret = obj.mSrcStrength;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mSrcStrength on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_tIsChangeNickName(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Boolean properties are pushed as Lua booleans, so Lua sees true or false and not 1
            // or 0.
            bool ret = obj.tIsChangeNickName;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tIsChangeNickName on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_tQQ(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // String getter with the same shape as tNickName.
            string ret = obj.tQQ;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tQQ on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_mIsNeedShowVipEnter(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Boolean getter, one Lua boolean returned.
            bool ret = obj.mIsNeedShowVipEnter;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mIsNeedShowVipEnter on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_tNickName(IntPtr L)
    {
        object o = null;

        try
        {
            // Setters receive the instance at slot 1 and the assigned value at slot 2, which is
            // how ToLua calls them for obj.name = value.
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // The value is checked before the object is touched. With a nil receiver, a bad value
            // therefore still gets the nil-indexing message, because o is null when the check
            // throws.
            string arg0 = ToLua.CheckString(L, 2);
            obj.tNickName = arg0;
            // Returns 0, since an assignment hands no value back to Lua.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tNickName on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_tUserId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // The number is truncated to int, so assigning 1005.8 stores 1005.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.tUserId = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tUserId on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_tServerId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Same truncating conversion; with a valid receiver, a non-number value raises a Lua
            // error carrying the check's own message.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.tServerId = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tServerId on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_tStrRoleHead(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // String setter checked through ToLua.CheckString, like tNickName.
            string arg0 = ToLua.CheckString(L, 2);
            obj.tStrRoleHead = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tStrRoleHead on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_tNowTroopId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Integer setter with the same truncation to int.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.tNowTroopId = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tNowTroopId on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_tNowMainHeroId(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.tNowMainHeroId = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tNowMainHeroId on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_tCreateTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Integer setter; assigning 7.99 stores 7.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.tCreateTime = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tCreateTime on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_tOnlineTime(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.tOnlineTime = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tOnlineTime on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_tLoginUT(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Integer setter with the same checks and truncation.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.tLoginUT = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tLoginUT on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_tMaxBattleEffect(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Writes only tMaxBattleEffect; mSrcMaxBattleEffect has its own setter and is not
            // changed here.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.tMaxBattleEffect = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tMaxBattleEffect on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_mSrcMaxBattleEffect(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.mSrcMaxBattleEffect = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mSrcMaxBattleEffect on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_tBattleEffect(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Integer setter, same path as the others.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.tBattleEffect = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tBattleEffect on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_mSrcBattleEffect(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.mSrcBattleEffect = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mSrcBattleEffect on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_mSrcLv(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Integer setter; the number is truncated before it is stored.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.mSrcLv = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mSrcLv on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_mSrcStrength(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Integer setter with the same receiver and value handling.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.mSrcStrength = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mSrcStrength on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_tIsChangeNickName(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // luaL_checkboolean requires a real Lua boolean, so a number such as 0 or 1 is
            // rejected, not converted.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.tIsChangeNickName = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tIsChangeNickName on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_tQQ(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // String setter; the value passes through ToLua.CheckString before assignment.
            string arg0 = ToLua.CheckString(L, 2);
            obj.tQQ = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index tQQ on a nil value" : e.Message);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_mIsNeedShowVipEnter(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            UserAttr obj = (UserAttr)o;
            // Boolean setter with the same strict check as tIsChangeNickName.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.mIsNeedShowVipEnter = arg0;
            return 0;
        }
        catch (Exception e)
        {
            // The last setter reports errors the same way as every other property callback.
            return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mIsNeedShowVipEnter on a nil value" : e.Message);
        }
    }
}
