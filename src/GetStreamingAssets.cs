/*
 * Reads a whole file under a StreamingAssets root into bytes, or returns null when the file is
 * absent.
 */
using System.IO;
using UnityEngine;

public static class GetStreamingAssets
{
    //读取 StreamingAssets 下的文件（streamingAssetsPath 为空时用 Application.streamingAssetsPath），不存在返回 null
    public static byte[] GetAsset(string path, string streamingAssetsPath = null)
    {
        // Path.Combine returns path unchanged when path is absolute, which ignores the root.
        string file = Path.Combine(string.IsNullOrEmpty(streamingAssetsPath) ? Application.streamingAssetsPath : streamingAssetsPath, path);
        return File.Exists(file) ? File.ReadAllBytes(file) : null;
    }
}
