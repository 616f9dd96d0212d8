/// <summary>
/// Kinds are numbered from 1, so zero matches no member; Expedition is 18.
/// </summary>
public enum TexSubPath
{
	GateTex = 1,
	HeroTex,
	FollowerTex,
	GateMonsterTex,
	HeroBoundTex,
	PlotTex,
	HeroGroundTex,
	LuckBoxTex,
	SigleActivityTex,
	ShopTex,
	MonsterTex,
	WorldBossTex,
	LoadingBG,
	FightTex,
	AutoPop,
	NoticeTex,
	VipTex,
	Expedition
}
