/*
 * Checks an operator login for the settings UI by handing the user name and password unchanged to
 * the local server login check and returning its result.
 */
using System.Security.Principal;


using VIGILClient.Security;

namespace VIGILClient
{
    /// <summary>
    /// Class will handle Vigil Operators
    /// </summary>
    internal class CVigilUserAuthenticator: ClientSettings.UI.IUserAuthenticator
    {
        #region IUserAuthenticator Members
        public bool AuthenticateUser(string sUsername, string sPassword)
        {
            return VIGILCom.VigilCommon.modLocalServer.CheckLocalServerLogin(sUsername, sPassword);
        }
        #endregion
    }
}
