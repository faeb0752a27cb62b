/*
 * Holds a server group's name and its key string.
 */
namespace VIGILClient.VIGILCom.VigilCommon
{
    public class ServerGroup
    {
        public string Name { get; set; }

        public string Key { get; set; }
    }
}
