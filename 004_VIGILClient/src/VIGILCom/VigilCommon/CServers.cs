using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using Vigil.Core;
using Vigil.General;
using Vigil.Log;
using Vigil.Utils;
using VIGILClient.Security;
using Vigil.Common;

namespace VIGILClient.VIGILCom.VigilCommon
{
    /// <summary>
    /// Holds the servers keyed by lower-case GUID, so the SortedList orders them by that key.
    /// </summary>
    public class CServers : IEnumerable<CServer>
    {
        private SortedList<string, CServer> m_colServers;
        private List<ServerGroup> _serverGroups;

        public CServers()
        {
            this.SaveOnTerminate = false;
            this.m_colServers = new SortedList<string, CServer>();
            this._serverGroups = new List<ServerGroup>();
        }

        public bool SaveOnTerminate { get; set; }
        public string AppDataPath { get; set; }

        public string GetVCMServerListFileName()
        {
            string sFilePath = SpecialFolderHelper.GetProgramLocalAppDataPath(this.AppDataPath);
            string sFile = LocalServices.VCM.VCMServerListFileName;
            return Path.Combine(sFilePath, sFile);
        }

        /// <summary>
        /// With allSite false only servers whose ServerGroupKey equals site are returned; an empty
        /// site matches only servers with an empty key.
        /// </summary>
        public IEnumerable<CServer> GetAllServers(bool allSite = false, string site = "")
        {
            foreach (CServer server in this.m_colServers.Values)
            {
                if (allSite)
                {
                    yield return server;
                }
                else
                {
                    if (server.ServerGroupKey == site)
                    {
                        yield return server;
                    }
                }
            }
        }

        /// <summary>
        /// Excludes review stations and simulated DVRs; the site filter is the same as in
        /// GetAllServers.
        /// </summary>
        public IEnumerable<CServer> GetAllNormalServers(bool allSite = false, string site = "")
        {
            foreach (CServer server in this.m_colServers.Values)
            {
                if (!server.IsReviewStation && !server.IsSimulatedDvr)
                {
                    if (allSite)
                    {
                        yield return server;
                    }
                    else
                    {
                        if (server.ServerGroupKey == site)
                        {
                            yield return server;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns only simulated DVRs.
        /// </summary>
        public IEnumerable<CServer> GetAllUdpCameras(bool allSite = false, string site = "")
        {
            foreach (CServer server in this.m_colServers.Values)
            {
                if (server.IsSimulatedDvr)
                {
                    if (allSite)
                    {
                        yield return server;
                    }
                    else
                    {
                        if (server.ServerGroupKey == site)
                        {
                            yield return server;
                        }
                    }
                }
            }
        }

        public IEnumerable<CServer> GetAllReviewStations(bool allSite = false, string site = "")
        {
            foreach (CServer server in this.m_colServers.Values)
            {
                if (server.IsReviewStation)
                {
                    if (allSite)
                    {
                        yield return server;
                    }
                    else
                    {
                        if (server.ServerGroupKey == site)
                        {
                            yield return server;
                        }
                    }
                }
            }
        }

        public IEnumerable<CServer> GetSearchableServers(bool allSite = false, string site = "")
        {
            foreach (CServer server in this.m_colServers.Values)
            {
                // A server must be logged on, hold the ReviewRecordings permission and have at
                // least one available camera.
                if (server.LoggedOn && server.HasPermission(SecurityUserPrivilege.ReviewRecordings) && server.GetAvailableCameraNumbers().Count > 0)
                {
                    if (allSite || (server.ServerGroupKey == site))
                    {
                        yield return server;
                    }
                }
            }
        }

        public void LoadVCMDVRSettings(ATLPARSERLib.Parser pars, string dvrUsername, string dvrPassword, bool appendServers, bool persist, string encryptionKey)
        {
            CServersSettingsSerializer serializer = new CServersSettingsSerializer(AppDataPath);
            // The list is passed by ref, so the serializer may replace the whole collection.
            serializer.LoadFromVCM(ref this.m_colServers, pars, dvrUsername, dvrPassword, appendServers, persist, encryptionKey);
        }

        public bool LoadSettings(out string errorMessage, string sFileName = "", string encryptionKey = "" )
        {
            CServersSettingsSerializer serializer = new CServersSettingsSerializer(AppDataPath);
            // Both the groups and the server list are replaced by the serializer's output, even
            // when loading fails.
            return serializer.LoadFromLocal(out this._serverGroups, out this.m_colServers, out errorMessage, sFileName, encryptionKey);
        }

        public void SaveSettings(string sFileName = "", string sReviewStationGUID = null, string sReviewStationUserName = null, string sReviewStationPassword = null, string encryptionKey = "", string expiryDate = "")
        {
            // Nothing is written while VCM settings are in use, and SaveOnTerminate keeps its
            // value.
            if (LocalServices.VCM.UsingVCMSettings)
            {
                return;
            }

            // Only servers marked Persist are saved.
            var saveServers = this.m_colServers.Values.Where(s => s.Persist);

            CServersSettingsSerializer serializer = new CServersSettingsSerializer(AppDataPath);
            serializer.SaveToLocal(this._serverGroups, saveServers, sFileName, sReviewStationGUID, sReviewStationUserName, sReviewStationPassword, encryptionKey, expiryDate);

            this.SaveOnTerminate = false;
        }

        public CServer this[string dvrGUID]
        {
            get
            {
                CServer result;
                // Lookup lower-cases the GUID to match the keys set in AddServer; a null GUID
                // returns null.
                if (dvrGUID != null && this.m_colServers.TryGetValue(dvrGUID.ToLower(), out result))
                {
                    return result;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the count of the DVRs.
        /// </summary>
        public int Count
        {
            get { return this.m_colServers.Count; }
        }

        public List<ServerGroup> ServerGroups
        {
            get { return this._serverGroups; }
            set { this._serverGroups = value; }
        }

        public List<CServer> GetServersList()
        {
            return this.m_colServers.Values.ToList();
        }

        #region IEnumerable<CServer> Members

        /// <summary>
        /// Gets the enumerator for the DVRs.
        /// </summary>
        /// <returns>The enumerator.</returns>
        public IEnumerator<CServer> GetEnumerator()
        {
            return this.m_colServers.Values.GetEnumerator();
        }

        /// <summary>
        /// Gets the enumerator for the DVRs.
        /// </summary>
        /// <returns>The enumerator.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Removes all DVRs.
        /// </summary>
        public void Clear()
        {
            this.m_colServers.Clear();
        }

        public int GetMaxDVRSiteName()
        {
            int maxnum = 0;
            int currentnum = 0;
            foreach (CServer server in this.m_colServers.Values)
            {
                // Only descriptions of exactly three space-separated words are counted, for
                // example "DVR Site 7" gives 7; a non-number counts as 0.
                if (server.Description.StartsWith("DVR Site"))
                {
                    string[] numbers = server.Description.Split(' ');
                    if (numbers.GetUpperBound(0) == 2)
                    {
                        int val = NoneExceptionConvert.ToInt32WithDefault(numbers[2], 0);
                        if (val > currentnum)
                        {
                            currentnum = val;
                            maxnum = currentnum;
                        }
                    }
                }
            }
            return maxnum;
        }

        public bool IsDescriptionUnique(string sDescription, CServer oSelf = null, bool bIgnoreReviewStations = false)
        {
            // Comparison ignores case; oSelf is skipped so a server can keep its own description.
            string sSearchFor = sDescription.ToLower();
            foreach (CServer server in this.m_colServers.Values)
            {
                if (!server.Equals(oSelf))
                {
                    if (!(bIgnoreReviewStations && server.IsReviewStation))
                    {
                        if (server.Description.ToLower() == sSearchFor)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        public bool IsAddressUnique(string sIP, int nDataPort, CServer oServer)
        {
            bool retVal = true;
            string sSearchFor = sIP.ToLower();

            foreach (CServer server in this.m_colServers.Values)
            {
                // A match needs the same address, ignoring case, and the same data port; oServer
                // itself is skipped.
                if (sSearchFor == server.RemoteServer.ToLower() &&
                    nDataPort == server.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort) &&
                    server != oServer)
                {
                    retVal = false;
                    break;
                }
            }

            return retVal;
        }

        public void AddServer(CServer srv)
        {
            // A server without a GUID gets a new one, so every stored server has a key.
            if (string.IsNullOrEmpty(srv.GUID))
            {
                srv.GUID = Guid.NewGuid().ToString();
            }
            // A server whose GUID is already present is silently not added, and the existing entry
            // stays.
            if (!this.m_colServers.ContainsKey(srv.GUID.ToLower()))
            {
                this.m_colServers.Add(srv.GUID.ToLower(), srv);
            }
        }

        /// <summary>
        /// Adds a new server to the collection.
        /// </summary>
        /// <param name="RemoteServer">The remote address of the server.</param>
        /// <param name="Description">The description of the server.</param>
        /// <param name="Username">The username to use for logging in.</param>
        /// <param name="Password">The password to use for logging in.</param>
        /// <param name="LoggedOn">Flag indicating if the server is currently logged on.</param>
        /// <param name="POSRunning">Flag indicating if the POS is currently running on the server.</param>
        /// <param name="AdjustableClientFeed">Flag indicating if the server supports variable frames.</param>
        /// <param name="guid">The GUID of the server.</param>
        /// <param name="serverType">The type of server to create.</param>
        /// <returns>The newly added server.</returns>
        public CServer Add(string RemoteServer, string Description, string Username, string Password, bool LoggedOn, bool POSRunning, bool AdjustableClientFeed, string guid, ServerType serverType = ServerType.VIGILServer)
        {
            CServer srv = null;

            // Only VIGILServer creates an object; for any other type srv stays null and the next
            // line throws.
            if (serverType == ServerType.VIGILServer)
            {
                srv = new VigilServer() ;
            }

            srv.RemoteServerOriginal = RemoteServer;
            srv.RemoteServer = NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(RemoteServer);
            srv.Description = Description;
            // An empty user name turns on UseAlias.
            if (Username == "")
            {
                srv.UseAlias = true;
            }
            else
            {
                srv.UseAlias = false;
            }
            srv.UserName = Username;
            srv.Password = Password;
            srv.LoggedOn = LoggedOn;
            srv.POSRunning = POSRunning;
            srv.AdjustableClientFeed = AdjustableClientFeed;
            srv.LimitSearchToOneDay = true;
            // The GUID is set after the other fields; a null or empty guid makes AddServer
            // generate one.
            srv.GUID = guid;
            this.AddServer(srv);

            return srv;
        }

        /// <summary>
        /// Removes a server from the list.
        /// </summary>
        /// <param name="dvrGuid">The dvr guid</param>
        public void Remove(string dvrGuid)
        {
            // The GUID is lower-cased to match the stored keys; a null GUID throws.
            this.m_colServers.Remove(dvrGuid.ToLower());
        }

        public CServer GetServerByRemoteGUID(string sGUID, bool logonRequired = false)
        {
            CServer result = null;
            foreach (CServer server in this.m_colServers.Values)
            {
                // Serial numbers are matched ignoring case; when logon is required, logged-off
                // matches are skipped and the search goes on.
                if (string.Compare(server.SerialNumber, sGUID, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    if (logonRequired)
                    {
                        if (!server.LoggedOn) continue;
                        result = server;
                        break;
                    }
                    result = server;
                    break;
                }
            }

            // Without a serial-number match it falls back to a lookup by GUID; an empty GUID looks
            // up the all-zero GUID instead.
            return result ?? (result = this[!string.IsNullOrEmpty(sGUID) ? sGUID : new Guid().ToString()]);
        }

        /// <summary>
        /// Given the GUID of the dvr, return the dvr object if found, otherwise return null.
        /// </summary>
        /// <param name="dvrGUID">The DVR guid</param>
        /// <returns>The DVR object if found, otherwise return null.</returns>
        public CServer FindServer(string dvrGUID)
        {
            return this[dvrGUID];
        }

        /// <summary>
        /// Given the remote GUID of the dvr, return all servers with the same GUID if found, otherwise return empty list.
        /// </summary>
        /// <param name="sGUID">The DVR GUID</param>
        /// <param name="bMustBeLoggedOn">True to return only servers that are logged on.</param>
        /// <param name="useVigilConnect">Whether the servers must use VigilConnect.</param>
        /// <returns>The matching servers, or an empty list.</returns>
        public List<CServer> GetAllServersByRemoteGUID(string sGUID, bool bMustBeLoggedOn, bool useVigilConnect)
        {
            List<CServer> lstServers = new List<CServer>();
            foreach (CServer server in this.m_colServers.Values)
            {
                // Unlike GetServerByRemoteGUID, the serial number must match exactly, including
                // case.
                if ((server.SerialNumber == sGUID) && (server.UseVigilConnect == useVigilConnect))
                {
                    if (bMustBeLoggedOn)
                    {
                        if (server.LoggedOn)
                        {
                            lstServers.Add(server);
                        }
                    }
                    else
                    {
                        lstServers.Add(server);
                    }
                }
            }
            return lstServers;
        }

        /// <summary>
        /// Gets a list of dvr's using the IP address provided.
        /// </summary>
        /// <param name="sIP">The remote IP address to search by.</param>
        /// <returns>An array of dvrs that have an IP address that match the one passed in.</returns>
        public CServer[] FindServerByRemoteIP(string sIP)
        {
            return this.m_colServers.Values.Where(srv => srv.RemoteServer == sIP).ToArray();
        }

        /// <summary>
        /// Gets the first server with the VigilConnect alias provided.
        /// </summary>
        /// <param name="alias">The vigilconnect alias to search by.</param>
        /// <returns>The first server whose alias matches, otherwise null.</returns>
        public CServer FindServerByVigilConnectAlias(string alias)
        {
            if (string.IsNullOrEmpty(alias)) return null;

            // Alias matching ignores case by upper-casing both sides; a server with a null alias
            // throws here.
            CServer [] server = this.m_colServers.Values.Where(srv => srv.VigilConnectAlias.ToUpper() == alias.ToUpper()).ToArray();
            if (server.Count() > 0)
            {
                return server[0];
            }
            return null;
        }

        /// <summary>
        /// Gets the first server with the description provided.
        /// </summary>
        /// <param name="sDescription">The description to search by.</param>
        /// <param name="bIgnoreReviewStations">True to ignore the review stations in the search, false to include them.</param>
        /// <returns>The CDvr object with the given description. This should match
        /// only 1 dvr, but it
        /// would return the 1st if there are multiple with the same description.</returns>
        public CServer GetServerByDescription(string sDescription, bool bIgnoreReviewStations = false, bool bAllowPartialMatch = false)
        {
            CServer retVal = null;

            foreach (CServer server in this.m_colServers.Values)
            {
                // A partial match means the description starts with the search text; the first
                // match in key order wins.
                if (server.Description == sDescription ||
                    (bAllowPartialMatch && server.Description.StartsWith(sDescription)))
                {
                    if (!bIgnoreReviewStations || (bIgnoreReviewStations && !server.IsReviewStation))
                    {
                        retVal = server;
                        break;
                    }
                }
            }

            return retVal;
        }

        public CServer GetLocalServer()
        {
            return this.m_colServers.Values.FirstOrDefault(s => s.IsLocalServer());
        }

        /// <summary>
        /// Gets whether the alias already exists for any dvr except the DVR passed in.
        /// </summary>
        /// <param name="alias">The alias to compare with other dvrs.</param>
        /// <param name="oServer">The DVR to compare the alias against.</param>
        /// <returns>True if the alias is unique, false if it matches.</returns>
        public bool IsAliasUnique(string alias, CServer oServer)
        {
            // True when no other server has this alias; oServer itself may have it.
            return this.m_colServers.Values.Where(srv => srv.VigilConnectAlias == alias).All(srv => srv == oServer);
        }

        public bool IsSerialNumberUnique(string serialNumber, CServer oServer)
        {
            return this.m_colServers.Values.Where(srv => srv.SerialNumber == serialNumber).All(srv => srv == oServer);
        }
    }
}
