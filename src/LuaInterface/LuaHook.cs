/*
 * Callback that gets the raw state pointer and the debug record by reference.
 */
using System;

namespace LuaInterface
{
	public delegate void LuaHook(IntPtr L, ref Lua_Debug ar);
}
