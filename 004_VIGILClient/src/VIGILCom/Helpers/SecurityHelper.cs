/*
 * Protects strings in two ways: passwords go through the VigilCrypto COM class and are stored as
 * Base64, and a self-contained RC4 stream cipher works on byte arrays or ASCII strings.
 */
using ATLSECURELib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace VIGILClient.VIGILCom.Helpers
{
    public class SecurityHelper
    {
        public const string DECODE_ENCODE_PREFIX_V2 = "[V2]";

        //[V2] Method to encrypt a password
        internal static string EncryptPassword(string sPassword)
        {
            VigilCrypto clsEncryptDecrypt = new VigilCrypto();
            // The encrypted text is re-encoded from UTF-16 to Encoding.Default before Base64;
            // DecryptPassword reverses these steps in opposite order.
            return Convert.ToBase64String(Encoding.Convert(Encoding.Unicode, Encoding.Default, Encoding.Unicode.GetBytes(clsEncryptDecrypt.EncryptUsingPassword("", sPassword))));
        }
        //[V2] Method to Decrypt a password
        internal static string DecryptPassword(string sEncryptedPassword)
        {
            string sPassword = string.Empty;
            VigilCrypto clsEncryptDecrypt = new VigilCrypto();
            if (!string.IsNullOrEmpty(sEncryptedPassword))
            {
                // Null, empty, malformed Base64 or a failed decrypt all yield an empty string.
                try
                {
                    sPassword = clsEncryptDecrypt.DecryptUsingPassword("", Encoding.Unicode.GetString(Encoding.Convert(Encoding.Default, Encoding.Unicode, Convert.FromBase64String(sEncryptedPassword))));
                }
                catch
                {
                    sPassword = string.Empty;
                }
            }
            return sPassword;
        }

		public static string RC4Encrypt(string key, string data)
		{
			var encoding = Encoding.ASCII;
			// ASCII encoding turns non-ASCII characters into '?', so such text does not
			// round-trip.
			return Convert.ToBase64String(RC4Encrypt(encoding.GetBytes(key), encoding.GetBytes(data)));
		}

		public static string RC4Decrypt(string key, string data)
		{
			var encoding = Encoding.ASCII;
			return encoding.GetString(RC4Encrypt(encoding.GetBytes(key), Convert.FromBase64String(data)));
		}

		public static byte[] RC4Encrypt(byte[] key, byte[] data)
		{
			// RC4 XORs the data with a keystream, so encryption and decryption are the same
			// operation; each call starts a fresh key schedule.
			return RC4EncryptOutput(key, data).ToArray();
		}

		public static byte[] RC4Decrypt(byte[] key, byte[] data)
		{
			return RC4EncryptOutput(key, data).ToArray();
		}

		private static byte[] RC4EncryptInitalize(byte[] key)
		{
			var s = Enumerable.Range(0, 256)
			  .Select(i => (byte)i)
			  .ToArray();

			for (int i = 0, j = 0; i < 256; i++)
			{
				// Key-scheduling step: the key bytes repeat cyclically through i % key.Length.
				j = (j + key[i % key.Length] + s[i]) & 255;
				RC4Swap(s, i, j);
			}

			return s;
		}

		private static IEnumerable<byte> RC4EncryptOutput(byte[] key, IEnumerable<byte> data)
		{
			var s = RC4EncryptInitalize(key);
			int i = 0, j = 0;
			// The sequence is lazy and mutates s, i and j as it is enumerated, so callers
			// materialize it exactly once with ToArray.
			return data.Select((b) =>
			{
				i = (i + 1) & 255;
				j = (j + s[i]) & 255;
				RC4Swap(s, i, j);
				return (byte)(b ^ s[(s[i] + s[j]) & 255]);
			});
		}

		private static void RC4Swap(byte[] s, int i, int j)
		{
			var temp = s[i];
			s[i] = s[j];
			s[j] = temp;
		}
	}
}
