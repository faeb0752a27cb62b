using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.DVRsSetup
{
    /// <summary>
    /// Module ids the registration window treats apart from the rest. The simulated recorder's
    /// licences are the block 7000 to 7003 (edge device to standalone panel); the digital mux
    /// shares the monitor output licence. eMVR, eUVC and eRechargeableLicense are modules that
    /// modRegister's table does not list, so they follow that block.
    /// </summary>
    internal static class EnterpriseGlobal
    {
        public enum EModuleID
        {
            eDM = modRegister.MODULE_CLIENT_MONITOR_OUTPUT_ID,
            eCSVR = modRegister.MODULE_EDGE_DEVICE,
            eCPS = 7001,
            eCSVRSessions = 7002,
            eZoneOperator = modRegister.MODULE_CAMERA_AS_STANDALONE_PANEL,
            eMVR,
            eUVC,
            eRechargeableLicense
        }
    }
}
