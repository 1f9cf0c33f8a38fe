using System;

namespace CalveTia.Inf.Utils
{
    /// <summary>
    /// 授权文件内容的解码
    /// </summary>
    public static class MD5Helper
    {
        /// <summary>
        /// Decoding a licence file is part of the licence check, which this build keeps closed:
        /// nothing is decoded here.
        /// </summary>
        public static string DecodeStr(string key, string text, int keySize)
        {
            throw new NotSupportedException("授权文件无法解码。");
        }
    }
}
