/// <summary>
/// NORMAL is 0, and CLICK has the explicit value 22101.
/// </summary>
public enum MAudioType
{
	NORMAL = 0,
	CLICK = 22101
}
