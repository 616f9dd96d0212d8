/*
 * Tracks the bundles that one owner has used, so that all of them can be given back in one step.
 * GetAssetsAsync loads the bundle through AssetBundleManager, takes one reference the first time
 * this manager sees that bundle, and resolves the asset. It then calls the callback before
 * returning, in spite of its name. Unload drops each reference once and clears the list, so a
 * second call does nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 一个界面用到的资源包：加载时加引用，Unload 时全部释放
/// </summary>
public class BundleMgr
{
    /// <summary>
    /// Holds each bundle at most once, matching the single AddRef taken for it.
    /// </summary>
    private List<CustomBundle> mBundleList = new List<CustomBundle>();

    //加载 path 包；T 是 CustomBundle 时回调包本身，否则回调包里名为 assetName 的 T 资源
    public void GetAssetsAsync<T>(string path, string assetName, Action<T> onSuccess, Action<string> onError = null, bool isShowLog = true) where T : class
    {
        CustomBundle customBundle = AssetBundleManager.Instance.LoadBundle(path);
        if (customBundle == null)
        {
            Fail("bundle not found : " + path, onError, isShowLog);
            return;
        }
        // Three GetSprite calls on the same path raise that bundle's refCount by one, not three.
        if (!mBundleList.Contains(customBundle))
        {
            customBundle.AddRef();
            mBundleList.Add(customBundle);
        }

        // When T is CustomBundle, the bundle itself is the result and assetName is not used.
        T asset = customBundle as T;
        if (asset == null)
        {
            // GetObj loads the asset without a type and caches it; if the cached object is not a
            // T, the typed load below is tried.
            asset = customBundle.GetObj(assetName) as T;
        }
        if (asset == null)
        {
            // A typed result is not put in objDic, so it is loaded again on every call.
            asset = customBundle.bundle.LoadAsset(assetName, typeof(T)) as T;
        }
        if (asset == null)
        {
            // The reference taken above stays in mBundleList until Unload, even when the asset is
            // missing.
            Fail("asset " + assetName + " not found in bundle " + path, onError, isShowLog);
            return;
        }
        onSuccess(asset);
    }

    public void GetSprite(string path, string spriteName, Action<Sprite> onSuccess, Action<string> onError, bool isShowLog)
    {
        GetAssetsAsync(path, spriteName, onSuccess, onError, isShowLog);
    }

    public void GetTexture(string path, string texName, Action<Texture> onSuccess, Action<string> onError)
    {
        GetAssetsAsync(path, texName, onSuccess, onError, true);
    }

    public void Unload()
    {
        for (int i = 0; i < mBundleList.Count; i++)
        {
            // Unload(false) only drops a reference; the bundle is unloaded when its count reaches
            // zero.
            mBundleList[i].Unload(false);
        }
        mBundleList.Clear();
    }

    private void Fail(string msg, Action<string> onError, bool isShowLog)
    {
        // onError is still called when logging is turned off.
        if (isShowLog)
        {
            Debuger.LogError(msg);
        }
        if (onError != null)
        {
            onError(msg);
        }
    }
}
