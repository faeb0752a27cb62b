/*
 * Turns a serial number into an offline activation request key, and checks the response key the
 * user types back. OfflineActivate passes the response to DecodeReponseKey, which validates it
 * through ActivationUtil and compares the decoded serial and expiry. Only a successful result
 * changes the shared ActivationSettings.ActivationParams, which are then saved. The internal
 * helpers fetch a result for a key from a fixed web address and pull the text of a root response
 * element out of XML.
 */
using System.Xml;
using System.IO;

namespace VigilActivation
{
    public class OfflineActivationImplement
    {
        #region Public Members
        /// <summary>
        /// Generate the activation key and return it
        /// </summary>
        /// <param name="inputSerialNumber">Serial number is provided already by SUP</param>
        /// <returns></returns>
        public string GenerateOfflineActivationKey(string inputSerialNumber)
        {
            // The request key is built from the serial number and this start time, then passed
            // through two more ActivationUtil steps before it is returned.
            string nowUnixTime = ActivationUtil.GetSUPActivationStartUnixTime(false);
            return ActivationUtil.AddSplitterToCleanKey(ActivationUtil.EncodeKeyConvertKey(
                ActivationUtil.CreateSecretedKey(inputSerialNumber, nowUnixTime)));
        }

        /// <summary>
        /// Decode the response activation key and check the result
        /// </summary>
        /// <param name="activateKey">user input response activation</param>
        /// <param name="inputSerialNumber">user input serial number</param>
        /// <param name="expiredFullTime">expire time</param>
        /// <returns></returns>
        public OfflineActivationResult OfflineActivate(string activateKey, ref string inputSerialNumber,
                    ref string expiredFullTime)
        {
            OfflineActivationResult activateResult = OfflineActivationResult.Failed;

            // Trimming and upper-casing first lets a key typed with surrounding spaces or in lower
            // case pass the same validation.
            activateKey = activateKey.Trim().ToUpper();

            string expiredUnixTime = string.Empty;
            activateResult = DecodeReponseKey(activateKey, ref inputSerialNumber, ref expiredUnixTime);
            // Settings are written and saved only on success; any other result leaves the stored
            // settings and expiredFullTime as they were.
            if (activateResult == OfflineActivationResult.Successfully)
            {
                ActivationSettings.ActivationParams.IsActivatedForFirstTime = true;
                ActivationSettings.ActivationParams.IsActivatedOnline = false;
                // The recorded start is the current UTC time, not a time taken from the response
                // key.
                ActivationSettings.ActivationParams.ActivationStartedUnixTime =
                    ActivationUtil.UtcDateTimeToUnixTimestamp(System.DateTime.UtcNow);
                ActivationSettings.ActivationParams.ActivationExpiredUnixTime = expiredUnixTime;
                ActivationSettings.ActivationParams.SerialNumber = inputSerialNumber;
                ActivationSettings.SaveActivationSettings();

                // The expiry is formatted for display after the settings are saved, so a
                // formatting failure cannot leave them unsaved.
                expiredFullTime = ActivationUtil.ActualAddedOneDayExpiredFullTime(expiredUnixTime);
            }

            return activateResult;
        }
        #endregion

        #region Private Methods

        internal string FetchResultByUrl(string activateKey)
        {
            // The key is appended to the query string without escaping.
            string url = "https://webreg.activation.example/vigil-web-activation.aspx?ark=" + activateKey;
            return ActivationUtil.FetchResultByUrl(url);
        }

        private OfflineActivationResult DecodeReponseKey(string responseKey,
                    ref string serialNumber, ref string expiredUnixTime)
        {
            OfflineActivationResult activateResult = OfflineActivationResult.Failed;

            string originKeyString = string.Empty;
            // Checks run in order: key format, then serial match, then expiry. For example, a
            // well-formed key for another serial yields InvalidSerialNumber before its expiry is
            // looked at.
            if (ActivationUtil.IsValidOfflineActivateKey(responseKey))
            {
                ActivationUtil.DecodeReponseKey(responseKey, ref originKeyString, ref expiredUnixTime);
                // The comparison is ordinal and case-sensitive, and the caller's serialNumber is
                // not changed here.
                if (originKeyString.Equals(serialNumber))
                {
                    if (!ActivationUtil.IsUnixTimeExpiredToNow(expiredUnixTime))
                    {
                        activateResult = OfflineActivationResult.Successfully;
                    }
                    else
                    {
                        // expiredUnixTime still holds the decoded value in this case, but
                        // OfflineActivate ignores it.
                        activateResult = OfflineActivationResult.ExpiredTime;
                    }
                }
                else
                {
                    activateResult = OfflineActivationResult.InvalidSerialNumber;
                }
            }
            else
            {
                activateResult = OfflineActivationResult.InvalidActiveKey;
            }


            return activateResult;
        }

        internal string GetResponseValue(string xml)
        {
            string returnValue = string.Empty;

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A null or malformed string throws here and is swallowed below, so the method
                // returns an empty string.
                xmlDoc.Load(new StringReader(xml));

                XmlNode node = xmlDoc.SelectSingleNode("response");
                if (node != null)
                {
                    // The node is found only when response is the root element; a load error
                    // leaves the empty string.
                    returnValue = node.InnerText;
                }

            }
            catch
            {
            }

            return returnValue;
        }
        #endregion
    }
}
