/*
 * Turns text into UTF-8 bytes and computes MD5 digests, treating null input as empty input in both
 * cases.
 */
using System.Security.Cryptography;
using System.Text;

namespace MotionController
{
    /// <summary>
    /// 摘要计算
    /// </summary>
    public class MotionCrypto
    {
        /// <summary>
        /// 文本转字节（UTF-8）
        /// </summary>
        public static byte[] stringToByteArray(string s)
        {
            // Null becomes an empty byte array rather than an exception.
            return Encoding.UTF8.GetBytes(s ?? string.Empty);
        }

        /// <summary>
        /// MD5摘要（16字节）
        /// </summary>
        public byte[] GetMd5Hash(byte[] data)
        {
            // A new MD5 instance is created for each call and disposed afterwards; the digest is
            // always 16 bytes.
            using (MD5 md5 = MD5.Create())
            {
                return md5.ComputeHash(data ?? new byte[0]);
            }
        }
    }
}
