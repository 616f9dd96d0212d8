using System;
using System.IO;
using System.Text;

/// <summary>
/// MD5 as lowercase hex: of a file (asset and update checks) and of a string's UTF-8 bytes (login password).
/// </summary>
public static class Md5
{
    public static string GetMD5HashFromFile(string fileName)
    {
        using (FileStream file = File.OpenRead(fileName))
        {
            return Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(file));
        }
    }

    public static string GetMd5Str(string str)
    {
        return Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(str)));
    }
}
