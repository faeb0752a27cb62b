using System.Linq;

namespace VIGILClient.ClientSettings.UI
{
    /// <summary>
    /// The strength rule for the passwords the client stores: at least eight characters with a
    /// letter and a digit. A blank password is let through, as the user has already agreed to it.
    /// </summary>
    internal static class StrongPasswordChecker
    {
        public const int MinimumLength = 8;

        public static bool CheckStrength(string password)
        {
            return password.Length == 0
                || (password.Length >= MinimumLength && password.Any(char.IsLetter) && password.Any(char.IsDigit));
        }
    }
}
