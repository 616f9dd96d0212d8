/*
 * Event operation kinds: None is 0, Add is 1 and Sub is 2.
 */
namespace LuaInterface
{
	public enum EventOp
	{
		None,
		Add,
		Sub
	}
}
