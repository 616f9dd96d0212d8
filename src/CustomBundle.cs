/*
 * Wraps a Unity AssetBundle with a reference count, a dependency list and a per-name cache of
 * loaded assets. The constructor takes one reference on each dependency. Unload drops one
 * reference and, at zero, calls Release. Release unloads the AssetBundle, clears the cache, asks
 * AssetBundleManager to drop it and unloads each dependency once, so releases cascade down the
 * dependency chain.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 带引用计数的资源包：AddRef 加一个使用者，Unload 减一个，减到 0 时卸载自己并释放依赖包
/// </summary>
[LuaExport]
public class CustomBundle
{
    public AssetBundle bundle;
    public string path;
    public int refCount;
    public CustomBundle[] dependences;
    /// <summary>
    /// Filled by GetObj and AddObj, and cleared by Release.
    /// </summary>
    public Dictionary<string, Object> objDic = new Dictionary<string, Object>();

    public CustomBundle()
    {
    }

    public CustomBundle(string path, AssetBundle bundle, CustomBundle[] dependences)
    {
        this.path = path;
        this.bundle = bundle;
        this.dependences = dependences;
        if (dependences != null)
        {
            for (int i = 0; i < dependences.Length; i++)
            {
                dependences[i].AddRef();
            }
        }
    }

    public void AddRef()
    {
        refCount++;
    }

    public Object GetObj(string name)
    {
        Object obj;
        // A destroyed Unity object compares equal to null, so a stale entry is loaded again
        // instead of being returned.
        if (objDic.TryGetValue(name, out obj) && obj != null)
        {
            return obj;
        }
        if (bundle == null)
        {
            return null;
        }
        obj = bundle.LoadAsset(name);
        if (obj != null)
        {
            AddObj(name, obj);
        }
        return obj;
    }

    public void AddObj(string name, Object obj)
    {
        objDic[name] = obj;
    }

    public void Unload(bool unloadAllLoadedObjects)
    {
        // Extra Unload calls at zero do nothing, so the count never goes below zero.
        if (refCount <= 0)
        {
            return;
        }
        refCount--;
        if (refCount == 0)
        {
            Release(unloadAllLoadedObjects);
        }
    }

    //不管引用计数直接卸载（AssetBundleManager.CleanAll 用）
    public void Release(bool unloadAllLoadedObjects)
    {
        // Zeroed first, so a forced Release also discards any references other users still hold.
        refCount = 0;
        if (bundle != null)
        {
            bundle.Unload(unloadAllLoadedObjects);
            bundle = null;
        }
        objDic.Clear();
        AssetBundleManager.Instance.Remove(this);
        if (dependences != null)
        {
            for (int i = 0; i < dependences.Length; i++)
            {
                // Each dependency loses the one reference the constructor gave it.
                dependences[i].Unload(unloadAllLoadedObjects);
            }
        }
    }
}
