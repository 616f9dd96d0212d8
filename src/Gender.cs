/// <summary>
/// Three values, with UNKNOW as the zero default, then MALE 1 and FEMALE 2.
/// </summary>
public enum Gender
{
	UNKNOW,
	MALE,
	FEMALE
}
