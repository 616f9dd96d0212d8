/*
 * Lua client that loads scripts through a plain LuaFileLoader; isInit reports whether its
 * singleton Instance exists.
 */
using LuaInterface;
using UnityEngine;

public class CustomLuaClient : LuaClient
{
    public static bool isInit => Instance != null;

    protected override LuaFileUtils InitLoader()
    {
        LuaFileLoader loader = new LuaFileLoader();

        return loader;
    }
}
