/*
 * DES-encrypts and decrypts short strings as Base64 text. The plain text is encoded as UTF-16, and
 * the key is built from the low byte of each UTF-16 unit of the key string. Both directions share
 * the fixed Keys array as the IV, so text encrypted here can only be read back with the same key
 * string.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RENLATIA.SoftAuthorize.UI.ElemData
{
    internal sealed class CKEncrypt 
    {
        static byte[] Keys = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        internal static string EncryptDES(string encryptString, string encryptKey)
        {
            byte[] key = Encoding.Unicode.GetBytes(encryptKey);
            // Every second byte of the UTF-16LE encoding is kept, so "abcdefgh" gives 61 62 63 64
            // 65 66 67 68; DES accepts only an 8-byte key, so key strings of other lengths make
            // CreateEncryptor throw.
            byte[] Key = new byte[key.Length / 2];
            byte[] rgbIV = Keys;
            int n = key.Length / 2;
            for (int i = 0; i < n; i++)
            { Key[i] = key[2 * i]; }
            byte[] inputByteArray = Encoding.Unicode.GetBytes(encryptString);
            DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(Key, rgbIV), CryptoStreamMode.Write);
            cStream.Write(inputByteArray, 0, inputByteArray.Length);
            cStream.FlushFinalBlock();
            return Convert.ToBase64String(mStream.ToArray());
        }
        internal static string DecryptDES(string decryptString, string decryptKey)
        {
            try
            {
                byte[] key = Encoding.Unicode.GetBytes(decryptKey);
                byte[] Key = new byte[key.Length / 2];
                byte[] rgbIV = Keys;
                int n = key.Length / 2;
                for (int i = 0; i < n; i++)
                { Key[i] = key[2 * i]; }
                byte[] inputByteArray =
                System.Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream,
                      DCSP.CreateDecryptor(Key, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return
                      Encoding.Unicode.GetString(mStream.ToArray());
            }
            catch (Exception e)
            {
                // Any failure, including a bad key, bad Base64 or wrong padding, is returned as
                // the exception message instead of being thrown, so a caller gets a string either
                // way.
                return e.Message;
            }
        }
    }
}
