/// <summary>
/// Resource path strings kept as compile-time constants, each made of a folder prefix (Ini, Login,
/// Lobby or Fight), a slash and a name. Because they are const, the compiler copies their text into
/// each assembly that uses them, so a changed value reaches those callers only after they are
/// rebuilt.
/// </summary>
public static class PopViewPath
{
	/// <summary>
	/// The Ini prefix is also used by Ini_ItemInfoPanel further down the list.
	/// </summary>
	public const string Ini_WindowTips = "Ini/WindowTips";

	/// <summary>
	/// The value used at run time is the string, not the constant name; the names and strings do
	/// not always match letter for letter.
	/// </summary>
	public const string Login_LoginsPop = "Login/LoginsPop";

	public const string Login_RegisterPop = "Login/RegisterPop";

	public const string Lobby_HeroHouse = "Lobby/HeroHouse";

	public const string Lobby_ChangeSkin = "Lobby/ChangeSkin";

	public const string Lobby_Troops = "Lobby/Troops";

	public const string Lobby_Wine = "Lobby/Wine";

	public const string Lobby_Arena = "Lobby/Arena";

	public const string Lobby_CommonGateUI = "Lobby/CommonGateUI";

	public const string Lobby_PVPLobby = "Lobby/PVPLobby";

	public const string Lobby_PVPRoom = "Lobby/PVPRoom";

	public const string Lobby_TestButton = "Lobby/TestButton";

	public const string Lobby_BagPanel = "Lobby/BagPanel";

	public const string Lobby_HeroMainPanel = "Lobby/HeroMainPanel";

	public const string Lobby_SmithyPanel = "Lobby/SmithyPanel";

	public const string Lobby_GemSynthPanel = "Lobby/GemSynthPanel";

	public const string Lobby_HeroStarUpPanel = "Lobby/HeroStarUpPanel";

	public const string Lobby_HeroAdvancedPanel = "Lobby/HeroAdvancedPanel";

	public const string Lobby_SkillStudyPanel = "Lobby/SkillStudyPanel";

	public const string Lobby_HeroTrainPanel = "Lobby/HeroTrainPanel";

	public const string Lobby_HeroLvUpPanel = "Lobby/HeroLvUpPanel";

	public const string Lobby_MailPanel = "Lobby/MailPanel";

	public const string Lobby_RankPanel = "Lobby/RankPanel";

	public const string Lobby_OnSalePanel = "Lobby/OnSalePanel";

	public const string Lobby_BakeryPopView = "Lobby/BakeryPopView";

	public const string Lobby_FinishBakePpoView = "Lobby/FinishBakePpoView";

	public const string Lobby_VipBakePanel = "Lobby/VipBakePanel";

	/// <summary>
	/// The constant name is Lobby_ChatPanel, but the text it holds is Lobby/ChatPannel.
	/// </summary>
	public const string Lobby_ChatPanel = "Lobby/ChatPannel";

	public const string Lobby_DecomposePanel = "Lobby/DecomposePanel";

	public const string Lobby_FollowExporation = "Lobby/FollowExporation";

	public const string Lobby_FollowExplorePanel = "Lobby/FollowExplorePanel";

	public const string Lobby_FollowImmediatelyComplatePanel = "Lobby/FollowImmediatelyComplatePanel";

	public const string Lobby_FollowerRewardPromptPanel = "Lobby/FollowerRewardPromptPanel";

	public const string Lobby_ShopPanel = "Lobby/ShopPanel";

	public const string Lobby_ShopMainPanel = "Lobby/ShopMainPanel";

	public const string Lobby_ShoppingPanel = "Lobby/ShoppingPanel";

	public const string Lobby_GoldMinePanel = "Lobby/GoldMinePanel";

	public const string Lobby_FollowerExplorationINPanel = "Lobby/FollowerExplorationINPanel";

	public const string Lobby_OnUsePanel = "Lobby/OnUsePanel";

	public const string Lobby_GetEquipPanel = "Lobby/GetEquipPanel";

	public const string Lobby_GetHeroPanel = "Lobby/GetHeroPanel";

	public const string Lobby_HeroUpEffectPanel = "Lobby/HeroUpEffectPanel";

	/// <summary>
	/// The entries with the Fight prefix are grouped here, five in a row.
	/// </summary>
	public const string Fight_FightResultWin = "Fight/FightResultWin";

	public const string Fight_FightResultLost = "Fight/FightResultLost";

	public const string Fight_FightPausePanel = "Fight/FightPausePanel";

	public const string Fight_FightResultDamagePanel = "Fight/FightResultDamagePanel";

	public const string Fight_FightBossTittle = "Fight/FightBossTittle";

	/// <summary>
	/// The list is not strictly grouped by prefix: this Lobby entry comes after the Fight ones, and
	/// an Ini entry follows it.
	/// </summary>
	public const string Lobby_HeroAttrUpPanel = "Lobby/HeroAttrUpPanel";

	public const string Ini_ItemInfoPanel = "Ini/ItemInfoPanel";

	public const string Lobby_GetPathPanel = "Lobby/GetPathPanel";

	public const string Lobby_ShowHeroPanel = "Lobby/ShowHeroPanel";

	public const string Lobby_GetHeroModelPanel = "Lobby/GetHeroModelPanel";

	public const string Lobby_HeroGoUpPanel = "Lobby/HeroGoUpPanel";

	public const string Lobby_EquipAndItemGoUpPanel = "Lobby/EquipAndItemGoUpPanel";
}
