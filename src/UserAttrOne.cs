/// <summary>
/// Pairs an attribute value with its UserAttrPro configuration row.
/// </summary>
[LuaExportAttribute]
internal class UserAttrOne
{
	public int mValue;
	public UserAttrPro mUserAttrPro;
}
