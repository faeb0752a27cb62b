/*
 * Builds the request for the camera names used in search, carrying the given user name, password
 * and encryption flag; the composite login embeds its data.
 */
using ATLREQUESTLib;
using VIGILClient.VIGILCom.Common;

namespace VIGILClient.Requests2Dvr
{
    sealed class GetCameraNamesForSearchRequest
    {
        public static CRequest CreateGetCameraNamesForSearchRequest(string username, string password, bool useEncryption)
        {
            var request = new CRequest
            {
                ServerCommand = eCommand.eGetCameraNamesForSearch,
                EncryptData = useEncryption
            };

            request.AddParam("UserName", username);
            request.AddParam("Password", password);

            return request;
        }
    }
}
