using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MTooltip
{
    /// <summary>
    /// 本地文件加密：AES（程序内置密钥），随机 IV 放在密文前，结果为 base64
    /// </summary>
    public static class Encry
    {
        private static readonly byte[] key = SHA256.HashData(Encoding.UTF8.GetBytes("TankGame.MTooltip.Encry"));

        public static string Encrypt(string str)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.GenerateIV();
                byte[] data = aes.EncryptCbc(Encoding.UTF8.GetBytes(str), aes.IV);
                byte[] result = new byte[aes.IV.Length + data.Length];
                Buffer.BlockCopy(aes.IV, 0, result, 0, aes.IV.Length);
                Buffer.BlockCopy(data, 0, result, aes.IV.Length, data.Length);
                return Convert.ToBase64String(result);
            }
        }

        /// <summary>
        /// 不是 Encrypt 的结果时记录错误并原样返回
        /// </summary>
        public static string Decrypt(string str)
        {
            try
            {
                byte[] all = Convert.FromBase64String(str);
                using (Aes aes = Aes.Create())
                {
                    aes.Key = key;
                    int ivLength = aes.BlockSize / 8;
                    if (all.Length < ivLength * 2)
                    {
                        throw new CryptographicException("too short");
                    }
                    byte[] iv = new byte[ivLength];
                    Buffer.BlockCopy(all, 0, iv, 0, ivLength);
                    byte[] data = aes.DecryptCbc(new ReadOnlySpan<byte>(all, ivLength, all.Length - ivLength), iv);
                    return Encoding.UTF8.GetString(data);
                }
            }
            catch (Exception e) when (e is FormatException || e is CryptographicException)
            {
                Debuger.LogError("Encry.Decrypt: not an encrypted text, " + e.Message);
                return str;
            }
        }
    }
}
