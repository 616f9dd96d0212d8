/*
 * Holds one public dictionary of hot-update asset info, keyed by asset path.
 */
using System.Collections.Generic;

/// <summary>
/// 热更资源信息，按资源路径索引
/// </summary>
public class AssetDataManager
{
    public Dictionary<string, AssetsInfo> fileInfoDic = new Dictionary<string, AssetsInfo>();
}
