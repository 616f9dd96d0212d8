/// <summary>
/// Transition choices; None is 0, which makes it the default.
/// </summary>
public enum PopViewInOutAnim
{
	None,
	UpInOut,
	DownInOut,
	LeftInOut,
	RightInOut,
	FadeInOut,
	ZoomInOut
}
