/*
 * Declares a CServer subclass whose Type property always reports ServerType.VIGILServer.
 */
namespace VIGILClient.VIGILCom.VigilCommon
{
    public class VigilServer : CServer
    {

        public override ServerType Type
        {
            get
            {
                return ServerType.VIGILServer;
            }
        }
    }
}
