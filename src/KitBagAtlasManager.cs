/// <summary>
/// 背包图标图集：图集包经 mBundleMgr 加载后一直留着，切场景时 Reset 释放
/// </summary>
public static class KitBagAtlasManager
{
    public static BundleMgr mBundleMgr = new BundleMgr();

    public static void Reset()
    {
        mBundleMgr.Unload();
    }
}
