/// <summary>
/// Tip styles run from TextTips 0 to Other 4, and TextTips is the default.
/// </summary>
public enum TipsType
{
	TextTips,
	WindowsTips,
	QuitGameTips,
	QuitFightingTips,
	Other
}
