/*
 * Turns a password into base64 of a random IV followed by AES cipher text, and back again. Both
 * directions share the key that CreateAes derives, and only the IV travels with each value.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Welririx.Core.Security
{
    /// <summary>
    /// Encrypts the passwords kept in provider configurations (AES; base64 of the IV and the cipher text).
    /// </summary>
    public static class Encryption
    {
        private const string Passphrase = "Welririx.Core.Security.Encryption";
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("Welririx salt");

        public static string Encrypt(string plainText)
        {
            // Null or empty input gives an empty string, and Decrypt maps empty back to empty, so
            // blank passwords skip AES.
            if (string.IsNullOrEmpty(plainText))
            {
                return string.Empty;
            }

            using (var aes = CreateAes())
            using (var ms = new MemoryStream())
            {
                aes.GenerateIV();
                ms.Write(aes.IV, 0, aes.IV.Length);
                using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    var data = Encoding.UTF8.GetBytes(plainText);
                    cs.Write(data, 0, data.Length);
                }
                // The CryptoStream is already disposed here, so its final padded block has been
                // written. A 5-byte password gives 16 IV bytes plus one 16-byte block, which is 44
                // base64 characters.
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
            {
                return string.Empty;
            }

            var data = Convert.FromBase64String(cipherText);
            using (var aes = CreateAes())
            {
                // The first 128 / 8 = 16 bytes are the IV that Encrypt wrote.
                var iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (var decryptor = aes.CreateDecryptor())
                {
                    var plain = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static Aes CreateAes()
        {
            var aes = Aes.Create();
            // 1000 PBKDF2 rounds over the constant passphrase and salt give 32 bytes, an AES-256
            // key.
            using (var keyBytes = new Rfc2898DeriveBytes(Passphrase, Salt, 1000))
            {
                aes.Key = keyBytes.GetBytes(32);
            }
            return aes;
        }
    }
}
