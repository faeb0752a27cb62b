/*
 * Checks a username and password pair and reports the outcome as a bool.
 */
namespace VIGILClient.ClientSettings.UI
{
    internal interface IUserAuthenticator
    {
        bool AuthenticateUser(string sUsername, string sPassword);
    }
}
