using System;
using System.Security.Cryptography;
using System.Text;

namespace RENLATIA.Rebar.UI
{
    /// <summary>
    /// AES encryption of the ids that the bar-shape library editor copies.
    /// </summary>
    public static class SecretHelper
    {
        /// <summary>
        /// A placeholder, not the product's key: the code does not hold the real one. Its 16
        /// characters make an AES-128 key.
        /// </summary>
        public static string Key = "<SECRET_KEY_16B>";

        /// <summary>
        /// The text encrypted with AES (ECB, PKCS7 padding) under the key's UTF-8 bytes (16, 24
        /// or 32 of them), as Base64.
        /// </summary>
        public static string AESAppEncrypt(string text, string key)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes(key);
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;
                var bytes = Encoding.UTF8.GetBytes(text);
                using (var encryptor = aes.CreateEncryptor())
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }
    }
}
