/*
 * Describes one asset entry in a tab-separated manifest line: path, uncompressed md5, compressed
 * md5, version, size and a 1/0 loaded-as-bundle flag. GetString writes those six fields in the
 * order that SetData reads them back. GetKey returns the normalized path, so entries are looked up
 * by path.
 */
using System;

public class AssetsInfo : IGetKey, IAutoLoad
{
    public string assetPath; //文件路径名。以对应平台为根目录全路径
    public string unCompressedMd5; //非压缩包的md5
    public string compressedMd5; //压缩包的md5
    public string version; //版本号
    public long size;
    public bool isLoadFromBundle; //是否已加载成AB包

    public AssetsInfo(string assetPath, string unCompressedMd5, string compressedMd5, string version, long size)
    {
        // Backslashes become forward slashes here and in SetData, so "a\b.ab" and "a/b.ab" yield
        // the same key.
        this.assetPath = assetPath.Replace('\\', '/');
        this.unCompressedMd5 = unCompressedMd5;
        this.compressedMd5 = compressedMd5;
        this.version = version.ToString();
        this.size = size;
        isLoadFromBundle = false;
    }

    public AssetsInfo(string text)
    {
        SetData(text);
    }

    public object GetKey()
    {
        return assetPath;
    }

    public string GetString()
    {
        return assetPath + "\t" + unCompressedMd5 + "\t" + compressedMd5 + '\t' + version + "\t" + size
                                                    + "\t" + (isLoadFromBundle ? 1 : 0);
    }

    public void SetData(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        try
        {
            CustomStringReader csRead = new CustomStringReader(text);
            assetPath = csRead.ReadTab().Trim().Replace('\\', '/');
            unCompressedMd5 = csRead.ReadTab().Trim();
            compressedMd5 = csRead.ReadTab().Trim();
            version = csRead.ReadTab();
            size = long.Parse(csRead.ReadTab());
            // Only the exact field "1" sets the flag; "0" or "true" both give false.
            isLoadFromBundle = "1" == csRead.ReadTab();
        }
        catch (Exception ex)
        {
            Debuger.LogError("AssetsInfo Type Error : " + ex + "  " + text);
            throw;
        }
    }
}
