/*
 * Fetches registration text from a web endpoint keyed by a hash of the serial number, and tests
 * connectivity by opening a timestamp URL. FetchHtmlXmlOnline hashes the serial with a fixed salt,
 * builds the query URL and hands it to FetchHtmlByUrl, which turns any failure into an empty
 * string.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace Vigil.Registration.WebReg
{
    public class WebRegistrationImplement
    {
        private const string SECRECT_SALT_STRING = "YOUR_SALT_HERE";
        private const string WEB_REG_URL_FORMAT = "https://webreg.example/vigil-get-registration-information.aspx?sn=";
        internal const string WEB_UTC_TIMESTAMP_URL = "https://webreg.example/utc.aspx";

        public string FetchHtmlXmlOnline(string serialNumber)
        {
            // The query carries a 32-character uppercase hex MD5 of the serial plus the salt, not
            // the serial itself. The text is encoded as ASCII, so any non-ASCII character becomes
            // '?' before hashing.
            string rValue = CalculateMD5Hash(serialNumber + SECRECT_SALT_STRING);
            string url = WEB_REG_URL_FORMAT + rValue;
            return FetchHtmlByUrl(url);
        }

        internal string FetchHtmlByUrl(string url)
        {
            string xmlContent = string.Empty;
            try
            {
                using (Stream stream = WebRequest.Create(url)
                    .GetResponse().GetResponseStream())
                {
                    using (StreamReader sr = new StreamReader(stream, Encoding.GetEncoding("utf-8")))
                    {
                        xmlContent = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception)
            {
                // Every exception, including the HTTP error statuses that GetResponse throws,
                // yields string.Empty. An empty result therefore cannot tell a failed request from
                // an empty body.
                xmlContent = string.Empty;
            }

            return xmlContent;
        }

        private string CalculateMD5Hash(string combinedString)
        {
            MD5 md5 = MD5.Create();

            byte[] input = Encoding.ASCII.GetBytes(combinedString);
            byte[] hash = md5.ComputeHash(input);

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("X2"));
            }

            return sb.ToString().ToUpper();
        }

        public static bool CheckWebConnection()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // Returns true as soon as the stream opens, without reading from it; the
                    // stream and the client are disposed before the method returns.
                    using (client.OpenRead(WEB_UTC_TIMESTAMP_URL))
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
