/// <summary>
/// Values are numbered with gaps: No is 0, ChinaTest is 4 and Tht 5, Hjq is 8 and Flh 9, then
/// WowqOninle is 12.
/// </summary>
public enum ForceLoginServerEnum
{
	ForceLoginServerEnumNo,
	ForceLoginServerEnumChinaTest = 4,
	ForceLoginServerEnumTht,
	ForceLoginServerEnumHjq = 8,
	ForceLoginServerEnumFlh,
	/// <summary>
	/// Each member after this one is one more than the member before it, so WowqReview is 13 and
	/// TwOnline is 25.
	/// </summary>
	ForceLoginServerEnumWowqOninle = 12,
	ForceLoginServerEnumWowqReview,
	ForceLoginServerEnumBusiness,
	ForceLoginServerEnumYzdelOnline,
	ForceLoginServerEnumYzdelReview,
	ForceLoginServerEnumQihu360Online,
	ForceLoginServerEnumQihu360Review,
	ForceLoginServerEnumBuiness2,
	ForceLoginServerEnumDnyOnline,
	ForceLoginServerEnumDnyReview,
	ForceLoginServerEnumHeitaoOnline,
	ForceLoginServerEnumTaiguoOnline,
	ForceLoginServerEnumBiliHeitaoOnline,
	ForceLoginServerEnumTwOnline
}
