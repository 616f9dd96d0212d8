/*
 * Keeps a static registry of Lua-backed popup objects keyed by their Lua name, adding each one on
 * Awake and removing it on destroy, and forwards resume, hide, audio and save calls to its Lua
 * table.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;

public class PopRoot : HotFixBridge
{
    public static Dictionary<string, LuaTable> popList = new Dictionary<string, LuaTable>();
    public static LuaTable GetPopManager(string luaName) {
        return GlobalCommonFunc.GetValue<string, LuaTable>(popList,luaName);
    }

    protected override void Awake() {
        base.Awake();
        // A later popup with the same luaName replaces the earlier entry, and destroying either
        // one removes that name.
        popList[luaName] = mLuaTable;
    }
    
	public void OnResume()
	{
        gameObject.SetActive(true);
        UseLua("OnResume");
    }

    public void PlayAudio(string audio) {
        UseLua("PlayAudio",audio);
    }

    public void OnHide()
    {
        gameObject.SetActive(false);
        UseLua("OnHide");
    }

    private bool isSavedData=false;
    public void SaveData()
    {
        isSavedData = true;
        UseLua("SaveData");
    }

    protected override void OnDestroy()
    {
        popList.Remove(luaName);
        base.OnDestroy();
    }
}
