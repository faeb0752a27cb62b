/*
 * Declares three footage modes and a delegate taking a mode, alarms and an optional server.
 */
using System.Collections.Generic;
using ATLALARMSLib;

namespace VIGILClient.Alarms
{
    public enum EnumFootageType
    {
        eLive = 0,

        ePlayback = 1,

        eAutoLive = 2
    }


    public delegate void ShowFootageHandler(EnumFootageType eType, List<Alarm> colAlarms, VIGILCom.VigilCommon.CServer alarmsSrv = null);
}
