/*
 * Holds an access token string and the user id it belongs to.
 */
namespace VIGILClient.Garbenia.API
{
    public class AccessTokenInfo
    {
        public string token { get; set; }
        public string userId { get; set; }
    }
}
