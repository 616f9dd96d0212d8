/// <summary>
/// Values run from 0 to 3, and LanguageEnumMax is 4, the number of members before it.
/// </summary>
public enum LanguageEnum
{
	LanguageEnumBase,
	LanguageEnumChinese,
	LanguageEnumTaiwanFanti,
	LanguageEnumEnglish,
	LanguageEnumMax
}
