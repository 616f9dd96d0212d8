/*
 * Delegate that takes a raw Lua state pointer and returns an int.
 */
using System;

namespace LuaInterface
{
	public delegate int LuaCSFunction(IntPtr luaState);
}
