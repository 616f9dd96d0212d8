/// <summary>
/// Login results; Success is 0 and so is the default value.
/// </summary>
public enum LoginStat
{
	Success,
	Filed,
	NeedCheckSesson
}
