using System.IO;
using UnityEngine;

public static class GetStreamingAssets
{
    /// <summary>
    /// 读取 StreamingAssets 下的文件（root 为空时用 Application.streamingAssetsPath），不存在返回 null
    /// </summary>
    public static byte[] GetAsset(string path, string streamingAssetsPath = null)
    {
        string root = string.IsNullOrEmpty(streamingAssetsPath) ? Application.streamingAssetsPath : streamingAssetsPath;
        string file = Path.Combine(root, path.TrimStart('/', '\\'));
        if (!File.Exists(file))
        {
            return null;
        }
        return File.ReadAllBytes(file);
    }
}
