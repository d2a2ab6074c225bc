using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace AUDINT003Interface
{
    /// <summary>
    /// Firmware file decryption. The file is Base64 text of a 16-byte IV followed by AES-256-CBC
    /// (PKCS7) cipher text; the AES key is the SHA-256 of the key string.
    /// </summary>
    public static class AesOperation
    {
        public static string DecryptString(string key, string cipherText)
        {
            byte[] data = Convert.FromBase64String(cipherText.Trim());
            using (SHA256 sha = SHA256.Create())
            using (Aes aes = Aes.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                byte[] iv = new byte[16];
                Array.Copy(data, iv, 16);
                aes.IV = iv;
                using (ICryptoTransform dec = aes.CreateDecryptor())
                using (MemoryStream ms = new MemoryStream(data, 16, data.Length - 16))
                using (CryptoStream cs = new CryptoStream(ms, dec, CryptoStreamMode.Read))
                using (StreamReader sr = new StreamReader(cs, Encoding.UTF8))
                    return sr.ReadToEnd();
            }
        }
    }
}
