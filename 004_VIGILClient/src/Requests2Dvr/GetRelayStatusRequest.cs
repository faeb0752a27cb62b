using ATLREQUESTLib;
using VIGILClient.VIGILCom.Common;

namespace VIGILClient.Requests2Dvr
{
    // JSON implementation of C++/MFC class RequestSender::SendGetRelayStatus
    // Sent to DVR
    sealed class GetRelayStatusRequest
    {
        /// <summary>
        /// No credentials are added; the request carries only the command and the encryption flag.
        /// </summary>
        public static CRequest CreateGetRelayStatusRequest(bool useEncryption)
        {
            return new()
            {
                ServerCommand = eCommand.eGetRelayStatus,
                EncryptData = useEncryption
            };
        }
    }
}
