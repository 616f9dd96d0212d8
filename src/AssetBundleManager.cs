/*
 * Caches loaded asset bundles as CustomBundle objects, keyed by the relative path given to
 * LoadBundle, behind a singleton created on first use. On a cache miss, LoadBundle takes the copy
 * under persistent data if it exists, otherwise the one under StreamingAssets, opens it with
 * AssetBundle.LoadFromFile and stores it with a reference count of zero. BundleMgr and
 * DownloadCommonAsset add references. CustomBundle.Release calls Remove to drop the cache entry.
 * CleanAll releases every cached bundle except the common one.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// 已加载资源包的缓存：包文件先找 persistent 下的 HotFixAssets，没有再找 StreamingAssets 下的
/// </summary>
public class AssetBundleManager
{
    /// <summary>
    /// Set only by the Instance getter, on its first read.
    /// </summary>
    private static AssetBundleManager mInstance;

    public static AssetBundleManager Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new AssetBundleManager();
            }
            return mInstance;
        }
    }

    //公共资源包，CleanAll 不会卸载它
    public CustomBundle commonBundle;

    /// <summary>
    /// Keys match CustomBundle.path, which is what Remove looks up.
    /// </summary>
    private Dictionary<string, CustomBundle> mBundleDic = new Dictionary<string, CustomBundle>();

    //取已加载的包，没有就从文件加载；找不到文件返回 null
    public CustomBundle LoadBundle(string path)
    {
        CustomBundle customBundle;
        // A cache hit does not touch refCount; each caller takes its own reference.
        if (mBundleDic.TryGetValue(path, out customBundle))
        {
            return customBundle;
        }

        // Checking persistent data first lets a downloaded hot-fix copy override the one in
        // StreamingAssets with the same path.
        string file = ResourcesPath.persistentDataPath + "/" + ResourcesPath.HotfixPath + path;
        if (!File.Exists(file))
        {
            file = ResourcesPath.streamingAssetsPath + "/" + ResourcesPath.HotfixPath + path;
        }
        if (!File.Exists(file))
        {
            return null;
        }

        // A failed load is not cached, so a later call for the same path tries the file again.
        AssetBundle bundle = AssetBundle.LoadFromFile(file);
        if (bundle == null)
        {
            return null;
        }
        // The empty dependency array means Release cascades to no other bundle.
        customBundle = new CustomBundle(path, bundle, new CustomBundle[0]);
        mBundleDic[path] = customBundle;
        return customBundle;
    }

    public void Remove(CustomBundle customBundle)
    {
        CustomBundle cached;
        // Evicts only when the cached entry is this exact object, so releasing an older object
        // never removes a newer bundle cached under the same path.
        if (customBundle.path != null && mBundleDic.TryGetValue(customBundle.path, out cached) && cached == customBundle)
        {
            mBundleDic.Remove(customBundle.path);
        }
    }

    public void DownloadCommonAsset()
    {
        // Does nothing once the common bundle is loaded; after a failed load the field stays null
        // and the next call retries.
        if (commonBundle != null)
        {
            return;
        }
        commonBundle = LoadBundle("common");
        if (commonBundle == null)
        {
            Debuger.LogError("common bundle not found");
            return;
        }
        // This extra reference keeps other users' Unload calls from bringing the common bundle to
        // zero.
        commonBundle.AddRef();
    }

    //卸载除公共包以外的所有包
    public static void CleanAll()
    {
        CustomBundle common = Instance.commonBundle;
        // The values are copied first because Release calls Remove, which changes the dictionary
        // during the loop.
        List<CustomBundle> list = new List<CustomBundle>(Instance.mBundleDic.Values);
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] != common)
            {
                // Release ignores refCount, and passing false keeps assets that were already
                // loaded from these bundles.
                list[i].Release(false);
            }
        }
    }
}
