/*
 * Builds the login request and can turn it into a composite login that carries six further DVR
 * queries in one round trip. CreateLoginRequest has to come first, because
 * ComposeCompositeLoginRequestTo adds to an existing request and takes its encryption flag from
 * it. The embedded commands are the same six that CompositeLoginResponse looks for in the reply.
 */
using System;
using ATLREQUESTLib;
using VIGILClient.VIGILCom.Common;

namespace VIGILClient.Requests2Dvr
{
    // Non-JSON implementation of C++/MFC class RequestSender::LoginRequest
    sealed class LoginRequest
    {
        /// <summary>
        /// Sends the credentials, the server and client identifiers, and this machine's name, plus
        /// a fixed IsSupportGDPR value of "1".
        /// </summary>
        public static CRequest CreateLoginRequest(string userName, string password, string serverid, string clientId, bool useEncryption)
        {
            var request = new CRequest()
            {
                ServerCommand = eCommand.eLogin,
                EncryptData = useEncryption
            };

            request.AddParam("UserName", userName);
            request.AddParam("Password", password);
            request.AddParam("GUID", serverid);
            request.AddParam("ComputerName", Environment.MachineName);
            request.AddParam("ClientID", clientId);
            request.AddParam("IsSupportGDPR", "1");

            return request;
        }

        /// <summary>
        /// Marks the request as composite and embeds the serialized data of each sub-request. Each
        /// sub-request reuses the login's EncryptData, so the embedded parts are encrypted the same
        /// way as the outer request. The credentials passed here go to the sub-requests that take
        /// them; the camera names one may fall back to the selected DVR's credentials.
        /// </summary>
        public static void ComposeCompositeLoginRequestTo(CRequest loginRequest, string userName, string password)
        {
            loginRequest.AddParam("IsCompositeCmd", "1");
            loginRequest.AddEmbeddedRequest(eCommand.eGetCameraNames, GetCameraNamesRequest.CreateGetCameraNamesRequest(userName, password, loginRequest.EncryptData).Data());
            loginRequest.AddEmbeddedRequest(eCommand.eAudioChannelInfo, AudioChannelInfoRequest.CreateAudioChannelInfoRequest(userName, password, loginRequest.EncryptData).Data());
            loginRequest.AddEmbeddedRequest(eCommand.eGetRelayStatus, GetRelayStatusRequest.CreateGetRelayStatusRequest(loginRequest.EncryptData).Data());
            loginRequest.AddEmbeddedRequest(eCommand.eGetCameraNamesForSearch, GetCameraNamesForSearchRequest.CreateGetCameraNamesForSearchRequest(userName, password, loginRequest.EncryptData).Data());
            loginRequest.AddEmbeddedRequest(eCommand.eGetPOSPriorityCameras, GetPOSPriorityCamerasRequest.CreateGetPOSPriorityCamerasRequest(loginRequest.EncryptData).Data());
            loginRequest.AddEmbeddedRequest(eCommand.eGetPOSMappings, GetPOSMappingsRequest.CreateGetPOSMappingsRequest(loginRequest.EncryptData).Data());

        }
    }
}
