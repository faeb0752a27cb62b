/*
 * Search form contract driven from outside: callers choose servers, cameras and a date range, then
 * call Retrieve. Servers are addressed by guid strings for lookup, existence checks, logon and
 * tree names.
 */
using System;
using System.Collections.Generic;
using VIGILClient.POS;

namespace VIGILClient.VIGILCom.VigilCommon
{
    internal interface ISearchForm
    {
        /// <summary>
        /// The two flags choose which messages may appear; POS parameters default to null.
        /// </summary>
        void Retrieve(bool isShowNoRecordMessage, bool isShowDateOutofRange, CPOSSearchParameters posSearchParams = null);
        void SetCameras(CServer server, List<int> cameraNumbers);
        void SetAllCams(CServer srv);
        void SetStartDateTime(DateTime dtStart);
        void SetEndDateTime(DateTime dtEnd);
        bool SetServerToSearch(CServer server);
        bool SetServersToSearch(List<CServer> servers);
        bool PrepCamList();
        List<string> GetCameraNames(CServer oServer);
        List<CServer> GetServers();
        void LogonToServer(string guid);
        CServer FindServer(string guid);
        bool VerifyServerExists(string guid);
        string GetServerNameFromTreeview(string guid, string sName);
        void SetCallByAutomation(bool bAutomation);
    }
}
