/*
 * Lua-exported HotFixBridge subclass with no members of its own; by default its Lua class name
 * becomes CollisionScript_Lua.
 */
using XLua;

[LuaExport]
public class CollisionScript : HotFixBridge
{
}
