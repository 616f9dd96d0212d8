/*
 * Finds and reads Lua script files for the LuaFileUtils loader. It turns a module name into a
 * relative ".lua" path, then picks a source according to Config.isLoadFromResources and
 * Config.assetDownMode. Four static dictionaries memoize the full path for each relative path
 * under each root, so each path string is built once. ReadFile returns the file bytes or null, and
 * CheckFile walks the same mode branches to answer whether a file exists. FindFileError builds the
 * not-found message from the inherited searchPaths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LuaInterface;
using UnityEngine;

[LuaExport]
public class LuaFileLoader : LuaFileUtils
{
    /// <summary>
    /// Each cache is keyed by the normalized relative path, such as "ui/main.lua", and is shared,
    /// public and never cleared.
    /// </summary>
    public static Dictionary<string, string> persistentCachedPath = new Dictionary<string, string>();
    public static Dictionary<string, string> dataPathCachedPath = new Dictionary<string, string>();
    public static Dictionary<string, string> hotfixPathCachedPath = new Dictionary<string, string>();
    public static Dictionary<string, string> streamingAssetsCachedPath = new Dictionary<string, string>();

    public static string GetPersistentCachedPath(string fileName)
    {
        // A null or empty lookup result counts as a miss, so the path is built and stored on first
        // use.
        string path = GlobalCommonFunc.GetValue<string, string>(persistentCachedPath, fileName);
        if (string.IsNullOrEmpty(path))
        {
            // The downloaded copy lives under persistentDataPath, then "HotFixAssets/", then
            // "Lua", and is joined by ResourcesPath.CreatePath.
            path = ResourcesPath.CreatePath(new string[]
            {
                ResourcesPath.persistentDataPath,
                "HotFixAssets/",
                "Lua",
                fileName
            });
            persistentCachedPath[fileName] = path;
        }
        return path;
    }

    public static string GetDataPathCachedPath(string fileName)
    {
        string path = GlobalCommonFunc.GetValue<string, string>(dataPathCachedPath, fileName);
        if (string.IsNullOrEmpty(path))
        {
            path = ResourcesPath.CreatePath(new string[]
            {
                ResourcesPath.dataPath,
                "ToLua/Lua",
                fileName
            });
            dataPathCachedPath[fileName] = path;
        }
        return path;
    }

    public static string GetHotfixPathCachedPath(string fileName)
    {
        string path = GlobalCommonFunc.GetValue<string, string>(hotfixPathCachedPath, fileName);
        if (string.IsNullOrEmpty(path))
        {
            // Unlike the other three, no root is put in front, so this yields a relative path; it
            // is the form handed to GetStreamingAssets.GetAsset.
            path = ResourcesPath.CreatePath(new string[]
            { 
                "HotFixAssets/",
                "Lua",
                fileName
            });
            hotfixPathCachedPath[fileName] = path;
        }
        return path;
    }

    public static string GetStreamingAssetsCached(string fileName)
    {
        string path = GlobalCommonFunc.GetValue<string, string>(streamingAssetsCachedPath, fileName);
        if (string.IsNullOrEmpty(path))
        {
            path = ResourcesPath.CreatePath(new string[]
            { 
                ResourcesPath.streamingAssetsPath,
                "HotFixAssets/",
                "Lua",
                fileName
            });
            streamingAssetsCachedPath[fileName] = path;
        }
        return path;
    }

    /**
     *找到文件流
     * */
    public override byte[] ReadFile(string fileName)
    {
        string path = fileName;

        // Normalization: a trailing ".lua" is stripped, the remaining dots become slashes, and
        // ".lua" is added back. So "ui.main.lua" becomes "ui.main", then "ui/main", then
        // "ui/main.lua", the same as for "ui.main".
        if (path.EndsWith(".lua"))
        {
            int pos = path.LastIndexOf('.');
            path = path.Substring(0, pos);

        }
        path = path.Replace('.', '/') + ".lua";
        if (Config.Instance.isLoadFromResources)
        {
            if (Config.Instance.assetDownMode)
            {
                string persistentPath = GetPersistentCachedPath(path);

                // The persistent copy wins; if it is missing, the copy under dataPath's
                // "ToLua/Lua" is tried, and if neither exists the result is null.
                if (!File.Exists(persistentPath))
                {
                    persistentPath = GetDataPathCachedPath(path);
                }
                if (File.Exists(persistentPath))
                {
                    return File.ReadAllBytes(persistentPath);
                }
                return null;
            }
            else
            {
                // In resource mode without asset download, ReadFile returns null here.
                if (Config.Instance.isLoadFromResources)
                {
                    return null;
                }
            }
        }
        else
        {
            if (Config.Instance.assetDownMode)
            {
                // A downloaded file in persistent storage is preferred; otherwise the bytes come
                // from GetStreamingAssets using the relative hotfix path.
                string persistentPath = GetPersistentCachedPath(path);

                if (File.Exists(persistentPath))
                {
                    return File.ReadAllBytes(persistentPath); //from down
                }
                Debuger.Log("load {0} from streamingassets ", path);
                return GetStreamingAssets.GetAsset(GetHotfixPathCachedPath(path));
            }
            else
            {
                return null;
            }
        }
        return null;
    }

    /// <summary>
    /// Uses the same normalization and mode split as ReadFile. In resource mode without asset
    /// download it returns true without checking any file.
    /// </summary>
    public static bool CheckFile(string fileName)
    {
        string path = fileName;
        if (path.EndsWith(".lua"))
        {
            int pos = path.LastIndexOf('.');
            path = path.Substring(0, pos);

        }
        path = path.Replace('.', '/') + ".lua";
        if (Config.Instance.isLoadFromResources)
        {
            if (Config.Instance.assetDownMode)
            {
                string persistentPath = GetPersistentCachedPath(path);
                if (File.Exists(persistentPath))
                {
                    return true;
                }
                else
                {
                    persistentPath = GetDataPathCachedPath(path);
                    return File.Exists(persistentPath);
                }
            }
            else
            {
                if (Config.Instance.isLoadFromResources)
                    return true;
                return false;
            }
        }
        else
        {
            if (Config.Instance.assetDownMode)
            {
                string persistentPath = GetPersistentCachedPath(path);
                if (File.Exists(persistentPath))
                {
                    return true;
                }
                // The streaming-assets fallback calls GetAsset and treats any non-null result as
                // present.
                return GetStreamingAssets.GetAsset(GetHotfixPathCachedPath(path)) != null;
            }
            else
            {
                return false;
            }
        }
    }

    public override string FindFileError(string fileName)
    {
        // A rooted path is returned unchanged as the whole message.
        if (Path.IsPathRooted(fileName))
        {
            return fileName;
        }

        StringBuilder sb = StringBuilderCache.Acquire();

        if (fileName.EndsWith(".lua"))
        {
            // The ".lua" suffix is cut off so the bare name fills each "?" pattern. With the
            // search path "root/?.lua", "ui/main.lua" yields "no file 'root/ui/main.lua'". Replace
            // runs over the whole builder after all lines are appended.
            fileName = fileName.Substring(0, fileName.Length - 4);
        }

        for (int i = 0; i < searchPaths.Count; i++)
        {
            sb.AppendFormat("\n\tno file '{0}'", searchPaths[i]);
        }
        sb = sb.Replace("?", fileName);
        return StringBuilderCache.GetStringAndRelease(sb);
    }
}
