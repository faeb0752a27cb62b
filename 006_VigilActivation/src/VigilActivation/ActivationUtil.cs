using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Vigil.Registration.WebReg;

namespace VigilActivation
{
    /// <summary>
    /// Time and key helpers of the SUP activation. Times are UTC Unix seconds kept as strings; an
    /// empty or unreadable time counts as expired.
    /// </summary>
    public static class ActivationUtil
    {
        public const string DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        // Keys are written in base32 letters (RFC 4648), in groups of five joined by '-'.
        private const string KEY_ALPHABET = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";
        private const int KEY_GROUP_LENGTH = 5;
        private const string KEY_SPLITTER = "-";
        private const char KEY_FIELD_SEPARATOR = '|';
        private static readonly Regex KeyForm = new Regex("^([A-Z2-7]{5}-)*[A-Z2-7]{1,5}$");

        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// The current UTC Unix time from the activation web site; empty when the site can't be
        /// reached or answers something else.
        /// </summary>
        public static string FetchUtcUnixTimeByUrl()
        {
            string result = FetchResultByUrl(WebRegistrationImplement.WEB_UTC_TIMESTAMP_URL).Trim();
            long unixTime;
            return long.TryParse(result, NumberStyles.None, CultureInfo.InvariantCulture, out unixTime) ? result : string.Empty;
        }

        /// <summary>
        /// The text the url answers with; empty on any failure.
        /// </summary>
        public static string FetchResultByUrl(string url)
        {
            return new WebRegistrationImplement().FetchHtmlByUrl(url);
        }

        public static bool IsUnixTimeExpiredToNow(string expiredUnixTime)
        {
            return IsUnixTimeExpiredToNow(UtcDateTimeToUnixTimestamp(DateTime.UtcNow), expiredUnixTime);
        }

        /// <summary>
        /// Expired once now has reached the expiry time; either time unreadable counts as expired.
        /// </summary>
        public static bool IsUnixTimeExpiredToNow(string nowUnixTime, string expiredUnixTime)
        {
            long now, expired;
            if (!long.TryParse(nowUnixTime, NumberStyles.Integer, CultureInfo.InvariantCulture, out now)
                || !long.TryParse(expiredUnixTime, NumberStyles.Integer, CultureInfo.InvariantCulture, out expired))
            {
                return true;
            }
            return now >= expired;
        }

        public static string UtcDateTimeToUnixTimestamp(DateTime utcDateTime)
        {
            return ((long)(utcDateTime - UnixEpoch).TotalSeconds).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// An unreadable time gives the Unix epoch; isUtc false gives local time.
        /// </summary>
        public static DateTime UnixTimeStampToUtcDateTime(string unixTimeStamp, bool isUtc)
        {
            long seconds;
            long.TryParse(unixTimeStamp, NumberStyles.Integer, CultureInfo.InvariantCulture, out seconds);
            DateTime utcDateTime = UnixEpoch.AddSeconds(seconds);
            return isUtc ? utcDateTime : utcDateTime.ToLocalTime();
        }

        /// <summary>
        /// The expiry as it is shown: midnight after the expiry day, in DATETIME_FORMAT.
        /// </summary>
        public static string ActualAddedOneDayExpiredFullTime(string expiredUnixTime)
        {
            return UnixTimeStampToUtcDateTime(expiredUnixTime, true).Date.AddDays(1).ToString(DATETIME_FORMAT);
        }

        /// <summary>
        /// Now as a UTC Unix time: from the web site when isFetchOnline and it answers, else from
        /// the local clock.
        /// </summary>
        public static string GetSUPActivationStartUnixTime(bool isFetchOnline)
        {
            string unixTime = isFetchOnline ? FetchUtcUnixTimeByUrl() : string.Empty;
            return unixTime.Length > 0 ? unixTime : UtcDateTimeToUnixTimestamp(DateTime.UtcNow);
        }

        /// <summary>
        /// The text of a request key: the serial number and the time, joined by '|'.
        /// </summary>
        public static string CreateSecretedKey(string serialNumber, string unixTime)
        {
            return serialNumber.Trim() + KEY_FIELD_SEPARATOR + unixTime;
        }

        /// <summary>
        /// The UTF-8 bytes of the text in base32 letters.
        /// </summary>
        public static string EncodeKeyConvertKey(string key)
        {
            StringBuilder sb = new StringBuilder();
            int buffer = 0, bits = 0;
            foreach (byte b in Encoding.UTF8.GetBytes(key))
            {
                buffer = ((buffer << 8) | b) & 0xFFFF;
                bits += 8;
                while (bits >= 5)
                {
                    sb.Append(KEY_ALPHABET[(buffer >> (bits - 5)) & 31]);
                    bits -= 5;
                }
            }
            if (bits > 0)
            {
                sb.Append(KEY_ALPHABET[(buffer << (5 - bits)) & 31]);
            }
            return sb.ToString();
        }

        public static string AddSplitterToCleanKey(string cleanKey)
        {
            List<string> groups = new List<string>();
            for (int i = 0; i < cleanKey.Length; i += KEY_GROUP_LENGTH)
            {
                groups.Add(cleanKey.Substring(i, Math.Min(KEY_GROUP_LENGTH, cleanKey.Length - i)));
            }
            return string.Join(KEY_SPLITTER, groups.ToArray());
        }

        /// <summary>
        /// A response key has the form of a request key and holds the serial number, the expiry
        /// time and the activation service's signature over both.
        /// </summary>
        public static bool IsValidOfflineActivateKey(string responseKey)
        {
            string[] fields = DecodeResponseFields(responseKey);
            return fields != null && IsSignedByActivationService(fields[0] + KEY_FIELD_SEPARATOR + fields[1], fields[2]);
        }

        public static void DecodeReponseKey(string responseKey, ref string originKeyString, ref string expiredUnixTime)
        {
            string[] fields = DecodeResponseFields(responseKey);
            if (fields != null)
            {
                originKeyString = fields[0];
                expiredUnixTime = fields[1];
            }
        }

        public static bool IsNetworkConnected()
        {
            return InternetConnectionTester.TestInternetConnection();
        }

        /// <summary>
        /// Stand-in: the activation service signs each response key with a key of its own that
        /// is not part of this tree, so no signature can be checked here and every response key
        /// is refused.
        /// </summary>
        private static bool IsSignedByActivationService(string signedText, string signature)
        {
            return false;
        }

        /// <summary>
        /// Serial number, expiry and signature of a response key; null when it has another form.
        /// </summary>
        private static string[] DecodeResponseFields(string responseKey)
        {
            if (responseKey == null || !KeyForm.IsMatch(responseKey))
            {
                return null;
            }

            List<byte> bytes = new List<byte>();
            int buffer = 0, bits = 0;
            foreach (char c in responseKey.Replace(KEY_SPLITTER, string.Empty))
            {
                buffer = ((buffer << 5) | KEY_ALPHABET.IndexOf(c)) & 0xFFFF;
                bits += 5;
                if (bits >= 8)
                {
                    bytes.Add((byte)(buffer >> (bits - 8)));
                    bits -= 8;
                }
            }

            try
            {
                string[] fields = new UTF8Encoding(false, true).GetString(bytes.ToArray()).Split(KEY_FIELD_SEPARATOR);
                return fields.Length == 3 ? fields : null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
