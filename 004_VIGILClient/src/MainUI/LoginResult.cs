/*
 * Login outcome codes: zero is success, negative values are failures.
 */
namespace VIGILClient.MainUI
{
    internal enum LoginResult
    {
        eLoginFailOther = -2,
        eLoginGeneralFail = -1,
        eLoginSuccess = 0
    }
}
