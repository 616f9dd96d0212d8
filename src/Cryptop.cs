using System;
using System.Text;

/// <summary>
/// Encrypts packet fields with the key the server sent in USER_INFO: UTF-8 bytes mixed with a key stream, as base64.
/// The server undoes it with the same key (Mix again); the client never decrypts.
/// </summary>
public static class Cryptop
{
    public static string Encrypt(string str, int key)
    {
        return Convert.ToBase64String(Mix(Encoding.UTF8.GetBytes(str), key));
    }

    //XOR with a stream seeded by the key: applying it twice gives the input back
    internal static byte[] Mix(byte[] data, int key)
    {
        byte[] result = new byte[data.Length];
        uint state = (uint)key;
        for (int i = 0; i < data.Length; i++)
        {
            state = state * 1103515245 + 12345;
            result[i] = (byte)(data[i] ^ (state >> 16));
        }
        return result;
    }

    //check value sent beside an encrypted field (FNV-1a over UTF-8, non-negative)
    public static int GetHashNum(string str)
    {
        uint hash = 2166136261;
        foreach (byte b in Encoding.UTF8.GetBytes(str))
        {
            hash = (hash ^ b) * 16777619;
        }
        return (int)(hash & 0x7FFFFFFF);
    }
}
