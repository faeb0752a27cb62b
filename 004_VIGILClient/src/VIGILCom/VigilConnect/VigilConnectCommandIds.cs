/*
 * Command IDs 0–21 for the connect service, covering connection information, aliases, relay
 * servers, regions, direct-connection settings, device status and customer login. Every member has
 * an explicit value, so reordering members leaves their numbers unchanged.
 */
namespace VIGILClient.VIGILCom.VigilConnect
{
    enum VigilConnectCommandIds
    {
        eEZUpdateInformation = 0,
        eEZUpdateExternalIP = 1,
        eEZGetConnectInformation = 2,
        eEZCheckAlias = 3,
        eEZCheckConnection = 4,
        eEZGetRelayServer = 5,
        eEZUpdateTeamViewerID = 6,
        eEZUpdateUDPCameraInfo = 7,
        eEZUpdateUDPExternalIP = 8,
        eEZGetSpecialRelayServerList = 9,
        eEZUpdateSpecialRelayIndex = 10,
        eEZGetVIGILCameraAlias = 11,
        eEZGetServerRegionList = 12,
        eEZUpdateServerRegion = 13,
        eEZGetServerRegion = 14,
        eEZGetHostedConnectServerList = 15,
        eEZGetJanusRelayServerList = 16,
        eEZUpdateTryDirect = 17,
        eEZGetTryDirect = 18,
        eEZGetDeviceStatus = 19,
        eEZValidateCustomerLogin = 20,
        eEZGetConnectInformationEx = 21
    }
}
