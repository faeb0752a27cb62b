// Stand-in for the COM library ATLSECURELib, which the first commit uses and does not hold.
// VigilCrypto encrypts a string with a key derived from a password (AES, a random IV in front,
// Base64 text out) and decrypts what it wrote; VigilCryptoClass is the creatable class of the
// same object. Only the members that 004 and 015 call are here.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ATLSECURELib
{
    public class VigilCrypto
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("ATLSECURELib stand-in");

        private static byte[] DeriveKey(string sPassword)
        {
            using (var pbkdf2 = new Rfc2898DeriveBytes(sPassword ?? "", Salt, 1000))
            {
                return pbkdf2.GetBytes(32);
            }
        }

        public string EncryptUsingPassword(string sPassword, string sText)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = DeriveKey(sPassword);
                aes.GenerateIV();
                using (var output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] plain = Encoding.UTF8.GetBytes(sText ?? "");
                        crypto.Write(plain, 0, plain.Length);
                    }
                    return Convert.ToBase64String(output.ToArray());
                }
            }
        }

        /// <summary>
        /// A password other than the one the text was encrypted with gives no plain text: the
        /// result is empty, as callers that look for their own content in it expect. Text that is
        /// not Base64 throws.
        /// </summary>
        public string DecryptUsingPassword(string sPassword, string sEncrypted)
        {
            byte[] data = Convert.FromBase64String(sEncrypted);
            using (Aes aes = Aes.Create())
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.Key = DeriveKey(sPassword);
                aes.IV = iv;
                try
                {
                    using (var input = new MemoryStream(data, iv.Length, data.Length - iv.Length))
                    using (var crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                    using (var reader = new StreamReader(crypto, Encoding.UTF8))
                    {
                        return reader.ReadToEnd();
                    }
                }
                catch (CryptographicException)
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Re-encrypts a registry value written with an older key. This stand-in has only one key,
        /// so there is never an older value to move.
        /// </summary>
        public void MigrateEncryptedRegValue(string sKey, string sValueName)
        {
        }
    }

    public class VigilCryptoClass : VigilCrypto
    {
    }
}
