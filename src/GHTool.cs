/// <summary>
/// Formats a byte count using 1024-based units and two decimals in the current culture; the bounds
/// are strict, so 1023 gives "1023B" and 1536 gives "1.50KB".
/// </summary>
public static class GHTool
{
    //字节数的简短显示：512B, 1.50KB, 2.30MB, 1.00GB
    public static string ShowBytesInShortString(long bytes)
    {
        if (bytes < 1024)
        {
            return bytes + "B";
        }
        if (bytes < 1024 * 1024)
        {
            return (bytes / 1024.0).ToString("F2") + "KB";
        }
        if (bytes < 1024L * 1024 * 1024)
        {
            return (bytes / (1024.0 * 1024)).ToString("F2") + "MB";
        }
        return (bytes / (1024.0 * 1024 * 1024)).ToString("F2") + "GB";
    }
}
