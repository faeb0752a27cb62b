/*
 * Builds the parameterless request for POS priority cameras, which only sets the command and
 * encryption flag; the composite login embeds its data.
 */
using ATLREQUESTLib;
using VIGILClient.VIGILCom.Common;

namespace VIGILClient.Requests2Dvr
{
    // JSON implementation of C++/MFC class RequestSender::SendGetPOSPriority
    // Sent to DVR
    sealed class GetPOSPriorityCamerasRequest
    {
        public static CRequest CreateGetPOSPriorityCamerasRequest(bool useEncryption)
        {
            return new()
            {
                ServerCommand = eCommand.eGetPOSPriorityCameras,
                EncryptData = useEncryption
            };
        }
    }
}
