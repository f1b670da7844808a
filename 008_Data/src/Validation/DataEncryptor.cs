/*
 * EncryptString and DecryptString each build a fresh AES instance through CreateAlgorithm. That
 * method derives the same key and IV every time, so text encrypted in one process decrypts in any
 * other. Equal texts always give equal output.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Data.Validation
{
    /// <summary>
    /// Reversible encryption of short texts (user passwords, licence keys): AES with a key derived
    /// from a fixed pass phrase, returned as Base64.
    /// </summary>
    public static class DataEncryptor
    {
        /// <summary>
        /// Changing the pass phrase or the salt changes the key, and every value already stored can
        /// then no longer be decrypted.
        /// </summary>
        private const string PassPhrase = "Data.Validation.DataEncryptor";
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("DataEncryptorSalt");

        private static SymmetricAlgorithm CreateAlgorithm()
        {
            Aes aes = Aes.Create();
            using (var derive = new Rfc2898DeriveBytes(PassPhrase, Salt, 1000))
            {
                // The first 32 bytes become the key and the next 16 the IV; swapping the two calls
                // changes both and breaks stored values.
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
            }
            return aes;
        }

        public static string EncryptString(string text)
        {
            if (text == null)
                return null;
            using (SymmetricAlgorithm algorithm = CreateAlgorithm())
            using (MemoryStream stream = new MemoryStream())
            {
                // The CryptoStream is closed before ToArray so its final padded block is written.
                // An empty text still gives one 16-byte block, which is 24 Base64 characters.
                using (CryptoStream crypto = new CryptoStream(stream, algorithm.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(text);
                    crypto.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        public static string DecryptString(string encrypted)
        {
            // Null and empty input come back unchanged. Text that is not Base64 throws
            // FormatException, and data made with another key usually fails the padding check with
            // CryptographicException.
            if (string.IsNullOrEmpty(encrypted))
                return encrypted;
            using (SymmetricAlgorithm algorithm = CreateAlgorithm())
            using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(encrypted)))
            using (CryptoStream crypto = new CryptoStream(stream, algorithm.CreateDecryptor(), CryptoStreamMode.Read))
            using (StreamReader reader = new StreamReader(crypto, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
