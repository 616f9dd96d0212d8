/// <summary>
/// 一个平台要求的最低客户端版本
/// </summary>
public class ConfigVersionInfo
{
    /// <summary>
    /// The key that Config.GetConfigVersionInfo matches against.
    /// </summary>
    public PlatEnum targetPlat;
    public int iosVersion;
    public int androidVersion;
}
