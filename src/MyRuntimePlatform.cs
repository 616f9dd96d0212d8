/// <summary>
/// Values run from 0 to 5, with RuntimePlatformMax at 6; PelranexStart and PelranexEnd are aliases
/// that mark the range 3 to 5.
/// </summary>
public enum MyRuntimePlatform
{
	RuntimePlatformBase,
	RuntimePlatformIos,
	RuntimePlatformAndroid,
	RuntimePlatformAndroidYzzg,
	RuntimePlatformAndroidZgxc,
	RuntimePlatformAndroidZgxcTgjq,
	RuntimePlatformMax,
	RuntimePlatformAndroidPelranexStart = RuntimePlatformAndroidYzzg,
	RuntimePlatformAndroidPelranexEnd = RuntimePlatformAndroidZgxcTgjq
}
