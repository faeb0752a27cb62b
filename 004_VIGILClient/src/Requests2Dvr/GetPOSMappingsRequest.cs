using ATLREQUESTLib;
using VIGILClient.VIGILCom.Common;

namespace VIGILClient.Requests2Dvr
{
    // JSON implementation of C++/MFC class RequestSender::SendPOSMappings
    // Sent to DVR
    sealed class GetPOSMappingsRequest
    {
        /// <summary>
        /// No credentials are added; the request carries only the command and the encryption flag.
        /// </summary>
        public static CRequest CreateGetPOSMappingsRequest(bool useEncryption)
        {
            return new()
            {
                ServerCommand = eCommand.eGetPOSMappings,
                EncryptData = useEncryption
            };
        }
    }
}
