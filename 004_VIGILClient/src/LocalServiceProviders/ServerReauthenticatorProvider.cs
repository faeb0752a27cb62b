using ATLREQUESTLib;
using ATLSOCKETLib;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Utils;
using Vigil.Localization;
using Vigil.Core;
using ATLPARSERLib;
using System.Runtime.InteropServices;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilConnect;

namespace VIGILClient.LocalServiceProviders
{
    /// <summary>
    /// This worker thread takes care of reauthenticating the server every 90 secs, as long as at least one server has been added
    /// </summary>

    class ServerReauthenticatorProvider : ILocalServiceProvider
    {
        /// <summary>
        /// Snapshot of one registered server. Credentials and address are copied at registration so
        /// the worker thread never touches the CServer object; only the worker changes Expiry,
        /// LogoffPending, RemoteHost and DataPort afterwards.
        /// </summary>
        private class ServerInfo
        {
            #region Attributes
            public string Guid { get; set; } = "";
            public string Description { get; set; } = "";
            public string RemoteHost { get; set; } = "";
            public int DataPort { get; set; } = 22801;
            public string Username { get; set; } = "";
            public string Password { get; set; } = "";
            public bool UseVigilConnect { get; set; }
            public string VigilConnectAlias { get; set; } = "";
            public bool UseEncryption { get; set; } = true;
            public bool LogoffPending { get; set; }
            /// <summary>
            /// A newly registered server is first re-verified one full interval after registration,
            /// not immediately.
            /// </summary>
            public DateTime Expiry { get; set; } = DateTime.UtcNow.AddSeconds(LOGIN_EXPIRY_SECONDS);
            #endregion
        }

        #region Member Variables
        /// <summary>
        /// Read once per process from the registry; when off, Run, RegisterServer and
        /// UnregisterServer all return without doing anything.
        /// </summary>
        private static readonly bool enabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil Client", "ServerReauthenticatorEnabled", "1"), false);
        private const int LOGIN_EXPIRY_SECONDS = 90;
        private const int MAX_CONNECT_ATTEMPTS = 3;

        /// <summary>
        /// Static, so every instance shares one worker, one stop event and one server table.
        /// </summary>
        private static Thread thread = null;
        private static readonly ManualResetEvent stopEvent = new ManualResetEvent(false);
        private static readonly object lockObject = new object();
        /// <summary>
        /// Keyed by server GUID; registering the same GUID again replaces the entry and resets its
        /// Expiry and LogoffPending.
        /// </summary>
        private static readonly Dictionary<string, ServerInfo> servers = new Dictionary<string, ServerInfo>();
        #endregion

        #region ILocalServiceProvider members
        LocalServiceStartOption ILocalServiceProvider.StartOption { get { return LocalServiceStartOption.StartAfterMainUiDisplayed; } }

        void ILocalServiceProvider.Destroy()
        {
            // Reset after Join so a later Run can start a fresh worker whose WaitOne does not
            // return at once.
            if(thread != null)
            {
                //Stop the worker thread if it's running
                stopEvent.Set();
                thread.Join();
                thread = null;
                stopEvent.Reset();
            }
        }

        void ILocalServiceProvider.Run()
        {
            if(!enabled)
                return;

            //Start the worker thread
            thread = new Thread(ReauthThreadProc) { Name = "ServerReauthenticator Thread" };
            // STA because the worker creates and uses COM socket and parser objects.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Registers a VIGIL server object
        /// </summary>
        public void RegisterServer(CServer server)
        {
            if(!enabled)
                return;

            // Only eVigil servers are tracked; every other type is ignored.
            if(server.Type != ServerType.VIGILServer)
                return;

            //Add server info to be tracked
            lock(lockObject)
            {
                // Indexer assignment rather than Add, so a duplicate GUID overwrites instead of
                // throwing.
                servers[server.GUID] = new ServerInfo()
                {
                    Guid = server.GUID,
                    Description = server.Description,
                    RemoteHost = server.RemoteServer,
                    DataPort = server.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort),
                    Username = server.UserName,
                    Password = server.Password,
                    UseVigilConnect = server.UseVigilConnect,
                    VigilConnectAlias = server.VigilConnectAlias,
                    UseEncryption = server.UseEncryption
                };
            }
        }

        /// <summary>
        /// Unregisters a VIGIL server object
        /// </summary>
        public void UnregisterServer(CServer server)
        {
            if(!enabled)
                return;

            //Remove server info if it exists
            lock(lockObject)
            {
                // Removing an entry while the worker is reauthenticating it does not stop that
                // attempt, because the worker holds its own reference.
                if(servers.ContainsKey(server.GUID))
                    servers.Remove(server.GUID);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The worker thread responsible for watching for expired logins and reauthenticating
        /// </summary>
        private void ReauthThreadProc()
        {
            // One socket is reused for every server and attempt, so reauthentications run strictly
            // one at a time.
            IPSocket threadSock = new IPSocketClass();   //A socket to use in the thread
            threadSock.Timeout = Program.ServerConnectionTimeoutSeconds;
            threadSock.SilentProgress = true;

            // Polls once a second. A server's actual interval is therefore 90 s plus up to 1 s of
            // polling plus the time its own verification takes.
            while(!stopEvent.WaitOne(1000))
            {
                //Get the logged in VIGIL server that expires next (if any)
                ServerInfo server = null;
                lock(lockObject)
                {
                    if(servers.Count > 0)
                    {
                        // Only the most overdue expired server is handled per tick. Servers with a
                        // pending logoff are skipped, so a failed server is not retried.
                        var candidates = servers.Values.Where(s => s.Expiry <= DateTime.UtcNow && !s.LogoffPending).OrderBy(s => s.Expiry).ToList();
                        if(candidates.Count > 0)
                            server = candidates[0];
                    }
                }

                //If a server was selected and it has expired, perform reauthentication
                if(server != null && server.Expiry <= DateTime.UtcNow)
                {
                    // Runs outside the lock, because a verification can block for several socket
                    // timeouts plus 5 s waits.
                    bool success = VerifyAuth(server, threadSock, out bool connectionFailed);
                    if(success)
                    {
                        //Login successful, delay next reauth
                        server.Expiry = DateTime.UtcNow.AddSeconds(LOGIN_EXPIRY_SECONDS);
                    }
                    else
                    {
                        //Login failed, start logoff process with updated server info
                        server.LogoffPending = true;
                        // connectionFailed reflects only the last attempt, so it picks between the
                        // network-failure and auth-failure wording.
                        string msg = Languages.GetLanString(connectionFailed ? @"IDS_CONNECTION_FAIL_LOGOFF_SERVER_X" : @"IDS_AUTH_FAIL_LOGOFF_SERVER_X", false).Replace("XXX", server.Description);
                        Program.MainForm.InitiateServerLogoff(server.Guid, msg, connectionFailed);
                    }
                }
            }
        }

        /// <summary>
        /// Verifies authentication, refreshing VigilConnect info if necessary
        /// Failure is not necessarily an indication of invalid authentication but can point to a changed address
        /// </summary>
        private bool VerifyAuth(ServerInfo server, IPSocket sock, out bool connectionFailed)
        {
            // The request is built once and resent unchanged on every attempt; only the target
            // host and port can change between tries.
            connectionFailed = false;
            bool success = false;
            using(var req = Requests2Dvr.LoginRequest.CreateLoginRequest(server.Username, server.Password, server.Guid, CGlobals.ClientGUID, server.UseEncryption))
            {
                req.AddParam("BasicAuth", "1");

                // Up to 3 tries. For example, 3 failures cost 3 connect timeouts plus 15 s of
                // waiting before logoff starts.
                for(int i = 0; i < MAX_CONNECT_ATTEMPTS && !success; ++i)
                {
                    connectionFailed = false;
                    // The first try always uses the stored address. Later tries look up a fresh
                    // address through VigilConnect first. If the lookup fails, the old address is
                    // reused.
                    if(i > 0 && server.UseVigilConnect)
                    {
                        //Reauth attempt failed with the current server address, let's retrieve new VigilConnect address info
                        var newServerInfo = new VigilServer();
                        if(CVigilConnect.GetVigilConnectInformationEx(server.VigilConnectAlias, false, out _, out _, out _, out _, out _, server.Username, newServerInfo, false, sock))
                        {
                            server.RemoteHost = newServerInfo.RemoteServer;
                            server.DataPort = newServerInfo.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort);
                        }
                    }

                    //Perform Authentication
                    //Note: The response parser object is only checked for the result, so we can immediately release it from memory.
                    var parser = new ParserClass();
                    if(NetworkHelper.ConnectSocket(sock, parser, "", server.RemoteHost, req.DataEx(), server.DataPort,
                        false, false, false, null, false, false, true,
                        server.Username, server.UseVigilConnect) == 0)
                    {
                        // A connection that succeeds but returns any Result other than OK counts
                        // as an auth failure, not a connection failure.
                        success = parser.Field("Result", "") == "OK";
                    }
                    else
                    {
                        connectionFailed = true;
                    }
                    // Released right away on every path, so COM parsers do not pile up across the
                    // retry loop.
                    Marshal.FinalReleaseComObject(parser);

                    // The 5 s pause doubles as a stop check, so Destroy is never held up by more
                    // than one in-flight connect. A stop returns false, but the caller never acts
                    // on it because the loop condition exits.
                    if(!success && stopEvent.WaitOne(5000))
                    {
                        //Thread stop evt signaled, exit without attempting other tries
                        return false;
                    }
                }
            }

            if(success)
                return true;

            //Authentication failed
            return false;
        }
        #endregion
    }
}
