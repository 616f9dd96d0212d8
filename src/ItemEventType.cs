/// <summary>
/// Item event kinds; OTHER is zero, so it is the default value.
/// </summary>
public enum ItemEventType
{
	OTHER,
	CLICK,
	SOCIATY_CITY,
	SOCIATY_FIGHT
}
