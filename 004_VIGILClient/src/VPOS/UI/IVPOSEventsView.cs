using System.Collections.Generic;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.VPOS.UI
{
    /// <summary>
    /// Updates shown VPOS events for a server, by ID list or all.
    /// </summary>
    internal interface IVPOSEventsView
    {
        void UpdateEvents(CServer server, List<long> eventIds, bool updateAll);
    }
}
