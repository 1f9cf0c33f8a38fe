/*
 * Derives numbers and keys from the machine name with MD5, so both results differ from one machine
 * to another. FromHashCode mixes the first four hash bytes with a caller's code, and GetMD5HashKey
 * hashes a value together with a host id into hex text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace CalveTia.Inf.Utils
{
    /// <summary>
    /// 本机标识的散列
    /// </summary>
    public static class HostIdHashHelper
    {
        /// <summary>
        /// 本机标识(计算机名的MD5前四字节)与 code 合成的数
        /// </summary>
        public static long FromHashCode(int code)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName));
                // The first four bytes are read as a uint in the platform's byte order and XORed
                // with code. The top bit is then cleared, so the result lies in 0..2147483647.
                return (BitConverter.ToUInt32(hash, 0) ^ (uint)code) & 0x7FFFFFFF;
            }
        }

        /// <summary>
        /// 数值与本机标识的MD5(十六进制小写)
        /// </summary>
        public static string GetMD5HashKey(int value, int hostId)
        {
            using (MD5 md5 = MD5.Create())
            {
                // For example, value 5 and hostId 12 hash the text "5:12".
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(value + ":" + hostId));
                // BitConverter gives dash-separated pairs; dropping the dashes and lowering the
                // case leaves 32 hex characters.
                return BitConverter.ToString(hash).Replace("-", "").ToLower();
            }
        }
    }
}
