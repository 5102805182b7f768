/*
 * Converts text to and from DES ciphertext. Encryption takes the UTF-8 bytes of the text and
 * returns Base64, and decryption undoes both steps. Output from DesEncrypt only comes back through
 * DesDecrypt with the same key and iv.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace EVVIVO.Core.Helper
{
    /// <summary>
    /// 常用工具
    /// </summary>
    public static class CommonTools
    {
        /// <summary>
        /// DES加密,UTF-8文本加密后以Base64输出
        /// </summary>
        /// <param name="text">明文</param>
        /// <param name="key">8字节密钥</param>
        /// <param name="iv">8字节向量</param>
        public static string DesEncrypt(string text, byte[] key, byte[] iv)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] data = Encoding.UTF8.GetBytes(text);
                // TransformFinalBlock handles the whole input in one call and pads it, so the
                // result is a multiple of eight bytes; five bytes of text become eight.
                return Convert.ToBase64String(des.CreateEncryptor(key, iv).TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// DES解密,Base64密文解密后以UTF-8文本输出
        /// </summary>
        /// <param name="text">Base64密文</param>
        /// <param name="key">8字节密钥</param>
        /// <param name="iv">8字节向量</param>
        public static string DesDecrypt(string text, byte[] key, byte[] iv)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] data = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(des.CreateDecryptor(key, iv).TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
