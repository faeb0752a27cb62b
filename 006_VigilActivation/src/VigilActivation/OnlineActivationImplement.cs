namespace VigilActivation
{
    public class OnlineActivationImplement
    {
        /// <summary>
        /// Sends the request key of the serial number to the activation web site and applies the
        /// response key it answers with, as an offline activation does. No answer (no network, or
        /// the site can't be reached) gives Err; an answer without a key gives NoKey.
        /// </summary>
        public OnlineActivationResult Activate(string serialNumber, ref string expiredFullTime)
        {
            OfflineActivationImplement offline = new OfflineActivationImplement();
            string xml = offline.FetchResultByUrl(offline.GenerateOfflineActivationKey(serialNumber));
            if (xml.Trim().Length == 0)
            {
                return OnlineActivationResult.Err;
            }

            string responseKey = offline.GetResponseValue(xml);
            if (responseKey.Trim().Length == 0)
            {
                return OnlineActivationResult.NoKey;
            }

            switch (offline.OfflineActivate(responseKey, ref serialNumber, ref expiredFullTime))
            {
                case OfflineActivationResult.Successfully:
                    ActivationSettings.ActivationParams.IsActivatedOnline = true;
                    ActivationSettings.SaveActivationSettings();
                    return OnlineActivationResult.Successfully;
                case OfflineActivationResult.InvalidSerialNumber:
                    return OnlineActivationResult.InvalidSerialNumber;
                case OfflineActivationResult.ExpiredTime:
                    return OnlineActivationResult.ExpiredTime;
                case OfflineActivationResult.InvalidActiveKey:
                    return OnlineActivationResult.KeyErr;
                default:
                    return OnlineActivationResult.ActivationErr;
            }
        }
    }
}
