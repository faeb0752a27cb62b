/*
 * Builds the request for a DVR's audio channel info, carrying the user name, password and
 * encryption flag; the composite login embeds this request's data.
 */
using ATLREQUESTLib;
using VIGILClient.VIGILCom.Common;

namespace VIGILClient.Requests2Dvr
{
    // Sent to DVR
    sealed class AudioChannelInfoRequest
    {
        public static CRequest CreateAudioChannelInfoRequest(string userName, string password, bool useEncryption)
        {
            var request = new CRequest
            {
                ServerCommand = eCommand.eAudioChannelInfo,
                EncryptData = useEncryption
            };

            request.AddParam("UserName", userName);
            request.AddParam("Password", password);

            return request;
        }
    }
}
