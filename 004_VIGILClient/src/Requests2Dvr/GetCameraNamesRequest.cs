/*
 * Builds the camera names request, filling in missing credentials from the currently selected DVR.
 */
using ATLREQUESTLib;
using VIGILClient.VIGILCom.Common;

namespace VIGILClient.Requests2Dvr
{
    // JSON implementation of C++/MFC class RequestSender::GetCameraNamesRequest
    // Sent to DVR
    sealed class GetCameraNamesRequest
    {
        public static CRequest CreateGetCameraNamesRequest(string username, string password, bool useEncryption)
        {
            var request = new CRequest
            {
                ServerCommand = eCommand.eGetCameraNames,
                EncryptData = useEncryption
            };

            // A null or empty user name or password is replaced by the selected DVR's value when a
            // DVR is selected; otherwise the given value is sent as is, even if it is empty.
            request.AddParam("UserName", string.IsNullOrEmpty(username) && Program.CurrentSelectedDVR != null ? Program.CurrentSelectedDVR.UserName : username);
            request.AddParam("Password", string.IsNullOrEmpty(password) && Program.CurrentSelectedDVR != null ? Program.CurrentSelectedDVR.Password : password);

            return request;
        }
    }
}
