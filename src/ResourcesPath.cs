/*
 * Holds relative folder names for resource lookups, copies of Unity's Application paths, and two
 * helpers that join path segments. CreatePath builds slash-separated relative paths starting from
 * RootPath, which is empty, while PathCombine joins segments with System.IO.Path.Combine after
 * removing a single leading separator from each.
 */
using System;
using System.Text;
using LuaInterface;

/// <summary>
/// Resource文件夹下各资源的路径
/// </summary>
[LuaExportAttribute]
public static class ResourcesPath
{
    public const string SharedAtlasPath= "Atlas/SharedAtlas/";
    public const string SharedFontsPath = "/Fonts/";
    public const string PopViewAssetsPath = "PopView/";
    public const string SceneAssetsPath = "Scene/";
    public const string AssetsRootPath = "/AssetResources/";
    public const string BaseAssetsRootPath = "/BaseResources/";
    public const string PrefabPath = "Prefab/";
    public const string SpinePrefabPath = "Spine/";
    public const string FightMapPath = "FightMap/";
    public const string AudioPath = "Audio/";
    public const string HeroTexPath = "HeroTex/";
    public const string TexPath = "Texture/";
    public const string BMFontPath = "BMFont/";
    public const string HotfixPath = "HotFixAssets/";

    /// <summary>
    /// These four values are read from UnityEngine.Application once, when the static fields are
    /// initialized, and are not refreshed later.
    /// </summary>
    public static string persistentDataPath = UnityEngine.Application.persistentDataPath;

    public static string dataPath = UnityEngine.Application.dataPath;

    public static string temporaryCachePath = UnityEngine.Application.temporaryCachePath;

    public static string streamingAssetsPath = UnityEngine.Application.streamingAssetsPath;

    /// <summary>
    /// The first segment loses trailing slashes and later ones lose leading slashes before being
    /// joined with "/", e.g. ("Texture/", "Hero", "a") gives "Texture/Hero/a"; no segments gives
    /// RootPath's empty string.
    /// </summary>
    public static string CreatePath(params string[] paths)
    {
        if (paths.Length <= 0) return RootPath();

        StringBuilder builder = new StringBuilder();
        //默认第一个为路径文件夹
        builder.Append(RootPath()).Append(paths[0].TrimEnd('\\', '/'));
        //默认第二个为文件名
        for (int i = 1; i < paths.Length; i++)
        {
            var path = paths[i];
            builder.Append("/");
            builder.Append(path.TrimStart('\\', '/'));
        }
        return builder.ToString();
    }

    private static string RootPath()
    {
        return "";
    }

    public static string PathCombine(params string[] paths)
    {
        if (paths.Length <= 0)
        {
            return "";
        }
        string str = "";
        for (int i = 0; i < paths.Length; i++)
        {
            var path = paths[i];
            // Path.Combine discards earlier parts when a later part is rooted, so one leading
            // slash or backslash is removed first; e.g. ("a", "/b") gives a and b joined by the
            // platform separator.
            if (path.StartsWith(@"\") || path.StartsWith(@"/"))
            {
                path = path.Substring(1);
                Debuger.Log(path);
            }
            str = System.IO.Path.Combine(str, path);
        }
        return str;
    }




    public const string assetBundleEnding = "ab";
}
