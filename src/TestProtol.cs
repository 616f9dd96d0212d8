/*
 * One static byte array marked with LuaByteBufferAttribute; it is null until something assigns it.
 */
using LuaInterface;

public static class TestProtol
{
	[LuaByteBufferAttribute]
	public static byte[] data;
}
