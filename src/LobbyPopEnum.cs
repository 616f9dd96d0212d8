/// <summary>
/// None is -1, so the real entries start at 0.
/// </summary>
public enum LobbyPopEnum
{
	None = -1,
	Ini_WindowTips,
	Login_LoginPop
}
