/*
 * Bind calls Register on each wrap listed, one after another, against one LuaState. Each Register
 * opens its class with BeginClass, adds functions and variables, and closes it with EndClass, so
 * the calls do not overlap.
 */
using LuaInterface;

// Registers every *Wrap.cs with the Lua state (what the ToLua generator writes). Class tables are placed by namespace.
public static class LuaBinder
{
    /// <summary>
    /// Must run on the LuaState before any Lua code uses these class names, or Lua finds nothing
    /// under them.
    /// </summary>
    public static void Bind(LuaState L)
    {
        // A new wrap class needs its own line here, or Lua never sees it.
        ConfigWrap.Register(L);
        CsUInt64Wrap.Register(L);
        CustomBundleWrap.Register(L);
        DG_Tweening_AxisConstraintWrap.Register(L);
        DebugerWrap.Register(L);
        DictionaryHelperWrap.Register(L);
        HotFixBridgeWrap.Register(L);
        LanguageControlManagerWrap.Register(L);
        ListHelperWrap.Register(L);
        LocalMessageWrap.Register(L);
        LocalOpcodesWrap.Register(L);
        LoginDataManagerWrap.Register(L);
        LuaFactoryWrap.Register(L);
        PlatDataManagerWrap.Register(L);
        PlatEnumWrap.Register(L);
        PlatVersionCodeForRuntimeWrap.Register(L);
        PlatVersionCodeManagerWrap.Register(L);
        PlatVersionCodeWrap.Register(L);
        PushInfoProWrap.Register(L);
        PushInfoWrap.Register(L);
        RecommendServerManagerWrap.Register(L);
        SendPacketWrap.Register(L);
        Singleton_SendPacketWrap.Register(L);
        Singleton_UserDataManagerWrap.Register(L);
        TexSubPathWrap.Register(L);
        TimeManagerWrap.Register(L);
        TweenerCore_Vector2_Vector2Wrap.Register(L);
        TweenerCore_string_stringWrap.Register(L);
        UIEventListenerWrap.Register(L);
        UIPanelWrap.Register(L);
        UserAttrProWrap.Register(L);
        UserAttrWrap.Register(L);
        UserDataManagerWrap.Register(L);
    }
}
