public enum PlatEnum
{
	PlatEnumBase,
	PlatEnumMi,
	PlatEnumIOS91,
	PlatEnumBDY,
	PlatEnumUC,
	PlatWdj,
	PlatEnumTbt,
	PlatEnumKaiying,
	PlatEnumIOSAppStore,
	PlatEnumPP,
	PlatEnumTStore,
	PlatEnumDangLe,
	PlatEnum360,
	PlatEnumU9,
	PlatEnumHTProxy,
	PlatEnumJC,
	PlatEnumTai,
	PlatEnumTW,
	PlatEnumTW_CL,
	PlatEnumOneSdk = 100,
	PlatEnumSelfSdk
}
