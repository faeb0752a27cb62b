using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Vigil.Crypto
{
    /// <summary>
    /// Encodes the user names and passwords the client stores in the registry and its settings
    /// files: AES with a key fixed for the product (so any machine reads what another wrote) and
    /// a random IV put before the cipher text, written as Base64.
    /// </summary>
    public static class VigilCrypto
    {
        private static readonly byte[] Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("Vigil Client stored credentials"));

        /// <summary>The encoded text; an empty or null text gives an empty string.</summary>
        public static string EncodeText(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                aes.GenerateIV();
                using (var output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] plain = Encoding.UTF8.GetBytes(text);
                        crypto.Write(plain, 0, plain.Length);
                    }
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }

        /// <summary>The text EncodeText encoded; an empty string when the text is empty or not such an encoding.</summary>
        public static string DecodeText(string encodedText)
        {
            if (string.IsNullOrEmpty(encodedText))
            {
                return string.Empty;
            }
            try
            {
                byte[] data = Convert.FromBase64String(encodedText);
                using (Aes aes = Aes.Create())
                {
                    aes.Key = Key;
                    byte[] iv = new byte[aes.BlockSize / 8];
                    Array.Copy(data, iv, iv.Length);
                    aes.IV = iv;
                    using (var crypto = new CryptoStream(new MemoryStream(data, iv.Length, data.Length - iv.Length), aes.CreateDecryptor(), CryptoStreamMode.Read))
                    using (var reader = new StreamReader(crypto, Encoding.UTF8))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
