/*
 * Encrypts a string with AES in CBC mode and returns base64 of the IV followed by the ciphertext,
 * and Decrypt reverses this by splitting off the first 16 bytes as the IV. Both methods depend on
 * the same static key.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace MTooltip
{
    /// <summary>
    /// 本地文件加密：AES（程序内置密钥），随机 IV 放在密文前，结果为 base64
    /// </summary>
    public static class Encry
    {
        /// <summary>
        /// The key is the SHA-256 hash of a fixed string, giving 32 bytes and so AES-256.
        /// </summary>
        private static readonly byte[] key = SHA256.HashData(Encoding.UTF8.GetBytes("TankGame.MTooltip.Encry"));

        public static string Encrypt(string str)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                // A new IV for each call means the same input gives a different output every time.
                aes.GenerateIV();
                // EncryptCbc pads with PKCS7 by default, so a 5-byte input gives 16 bytes of
                // ciphertext; with the IV that makes 32 bytes, or 44 base64 characters.
                byte[] data = aes.EncryptCbc(Encoding.UTF8.GetBytes(str), aes.IV);
                byte[] result = new byte[aes.IV.Length + data.Length];
                Buffer.BlockCopy(aes.IV, 0, result, 0, aes.IV.Length);
                Buffer.BlockCopy(data, 0, result, aes.IV.Length, data.Length);
                return Convert.ToBase64String(result);
            }
        }

        public static string Decrypt(string str)
        {
            // Input that is not valid base64 throws a FormatException here.
            byte[] all = Convert.FromBase64String(str);
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                //前 16 字节是 IV
                return Encoding.UTF8.GetString(aes.DecryptCbc(all.AsSpan(16), all.AsSpan(0, 16)));
            }
        }
    }
}
