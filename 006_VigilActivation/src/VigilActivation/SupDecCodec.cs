using System;
using System.Security.Cryptography;
using System.Text;

namespace VigilActivation
{
    /// <summary>
    /// Encrypts the names and values of the SUP registry settings (AES, Base64 text). Key and IV
    /// are fixed, so the same text always gives the same output: ActivationSettings finds values
    /// by their encrypted names and compares encrypted flags.
    /// </summary>
    public static class SupDecCodec
    {
        private static readonly byte[] CodecKey = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("Vigil DVR\\SUP"));
        private static readonly byte[] CodecIV = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("Vigil DVR\\SUP"));

        public static string EncryptString(string plainText)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(CodecKey, CodecIV))
            {
                byte[] data = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// Empty, missing or unreadable input gives an empty string, which the settings treat as
        /// not set.
        /// </summary>
        public static string DecryptString(string encryptedText)
        {
            if (string.IsNullOrEmpty(encryptedText))
            {
                return string.Empty;
            }
            try
            {
                using (Aes aes = Aes.Create())
                using (ICryptoTransform decryptor = aes.CreateDecryptor(CodecKey, CodecIV))
                {
                    byte[] data = Convert.FromBase64String(encryptedText);
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
