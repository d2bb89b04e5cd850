using System;
using System.Security.Cryptography;
using System.Text;

namespace TarotCard.Classes
{
    public static class Encryption
    {
        // AES-256-CBC; key = SHA-256(key), IV = first 16 bytes of SHA-256 of that key.
        // Deterministic: the same text and key always give the same Base64 string, so the service can compare it.
        public static string Encrypt(string text, string key)
        {
            // Empty text is allowed: padding still yields one 16-byte block, which is 24 Base64
            // characters.
            if (text == null) throw new ArgumentNullException(nameof(text));
            if (key == null) throw new ArgumentNullException(nameof(key));

            byte[] aesKey = SHA256.HashData(Encoding.UTF8.GetBytes(key));
            // Changing how the IV or the key is derived changes every output, so earlier results
            // would no longer match.
            byte[] iv = SHA256.HashData(aesKey).AsSpan(0, 16).ToArray();

            using (Aes aes = Aes.Create())
            {
                aes.Key = aesKey;
                return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(text), iv));
            }
        }
    }
}
