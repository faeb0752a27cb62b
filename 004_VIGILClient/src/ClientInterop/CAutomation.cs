/*
 * Turns text automation requests into client actions. The request is parsed into fields, and its
 * Command field picks a handler, which is wrapped in a command and passed to
 * AutomationProcessManager. That manager runs the command at once or keeps it until its readiness
 * flags allow a later run. Search, review-station refresh, client-link playback and EasyEvidence
 * first find a server entry, adding one when none matches. They then log on, or log off and back
 * on, before opening search, playback or quick export. CustomData fills the custom data tab from
 * tab- and newline-separated text.
 */
using System;
using System.Collections.Generic;
using ATLPARSERLib;
using Microsoft.Win32;
using Vigil.Core;
using Vigil.Patterns.Command;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ClientInterop;

internal static class CAutomation
{
    #region Internal Properties

    /// <summary>
    ///     Gets or sets a value indicating whether [suppress automation].
    /// </summary>
    /// <value><c>true</c> if [suppress automation]; otherwise, <c>false</c>.</value>
    internal static bool SuppressAutomation
    {
        get
        {
            return _suppressAutomationRefCount > 0;
        }

        // Works as a counter, not a flag: each true adds one and each false removes one, so
        // automation stays suppressed until every true has been matched by a false; e.g. two
        // suppressions followed by one release still read true.
        set
        {
            if (value)
            {
                _suppressAutomationRefCount++;
            }
            else
            {
                _suppressAutomationRefCount--;
            }
        }
    }

    #endregion Internal Properties

    #region Internal Methods

    /// <summary>
    ///     Handles the automation request.
    /// </summary>
    /// <param name="sRequest">The s request.</param>
    internal static void HandleAutomationRequest(string sRequest)
    {
        // A request that arrives while suppressed is dropped, not queued.
        if (!SuppressAutomation)
        {
            SuppressAutomation = true; //Disable Automation until the operation is handling is complete.
                                       //Automation can cause updates to MDIForm1 and its split panels which
                                       //must be synchronous with the creation of the MDIForm1 window.

            Parser pars = new ParserClass();
            // The parser is passed by reference together with the raw request; every handler below
            // reads its fields through this same parser, including deferred ones, since the
            // lambdas capture it.
            CClientServer.ChunkParsData(ref pars, sRequest);

            // The Command value is matched case-sensitively; an unknown or missing command falls
            // through with no action.
            switch (pars.Field("Command"))
            {
                case "Search":
                    {
                        // Wrapping the call in a command lets AutomationProcessManager decide when
                        // it runs. If the client cannot yet handle automation, the app is shutting
                        // down or the main UI is not initialized, the command is kept and runs
                        // only on a later ExecuteDelayedRequest call.
                        AutomationProcessManager.HandleAutomationRequest(new ActionCommand(new Action(() =>
                        {
                            HandleSearch(pars, true);
                        })));
                        break;
                    }

                // Goes through the same server lookup and logon as Search but passes false, so the
                // search window is not opened.
                case "RefreshReviewStation":
                    {
                        AutomationProcessManager.HandleAutomationRequest(new ActionCommand(new Action(() =>
                        {
                            HandleSearch(pars, false);
                        })));
                        break;
                    }

                case "CustomData":
                    {
                        AutomationProcessManager.HandleAutomationRequest(new ActionCommand(new Action(() =>
                        {
                            HandleCustomData(pars);
                        })));
                        break;
                    }

                case "ClientLinkPlayback":
                    {
                        AutomationProcessManager.HandleAutomationRequest(new ActionCommand(new Action(() =>
                        {
                            HandleClientLinkPlayback(pars);
                        })));
                        break;
                    }

                case "EasyEvidence":
                    {
                        AutomationProcessManager.HandleAutomationRequest(new ActionCommand(new Action(() =>
                        {
                            HandleClientLinkEasyEvidence(pars);
                        })));
                        break;
                    }
            }

            // Suppression is lifted as soon as the command has been handed over, so a deferred
            // command runs later outside this guard.
            SuppressAutomation = false; //Automation request handling is finished, re-enable Automation.
        }
    }

    /// <summary>
    /// Looks up the local DVR by the GUID stored in the registry, matching it against each known
    /// server's remote GUID; returns true only when a server ends up in srv, and an empty registry
    /// value leaves srv untouched and returns false.
    /// </summary>
    private static bool FindLocalServer(ref CServer srv, Parser pars)
    {
        if (pars is null)
        {
            throw new ArgumentNullException(nameof(pars));
        }

        bool RetVal = false;
        string dvrSerailNumber = CRegistry.ReadRegKey(RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "DVRGUID");

        if (dvrSerailNumber.Length > 0)
        {
            srv = LocalServices.DvrServers.GetServerByRemoteGUID(dvrSerailNumber, false);

            // Under VCM settings no local entry is created, so the lookup fails unless the DVR is
            // already listed.
            if (srv is null && !LocalServices.VCM.UsingVCMSettings)
            {
                srv = AddLocalServerToList(dvrSerailNumber);
            }

            if (srv is not null)
            {
                RetVal = true;
            }
        }

        return RetVal;
    }

    /// <summary>
    ///     Checks the auto logon.
    /// </summary>
    /// <param name="sUser">The s user.</param>
    /// <param name="sPassword">The s password.</param>
    /// <returns></returns>
    public static bool CheckAutoLogon(out string sUser, out string sPassword)
    {
        // The out values become the user name and password of the entry that AddLocalServerToList
        // creates.
        return modLocalServer.CheckLocalServerAutoLogon(out sUser, out sPassword);
    }

    #endregion Internal Methods

    #region Private Methods

    /// <summary>
    ///     Adds the local server to list.
    /// </summary>
    /// <param name="dvrSerailNumber">The DVR serail number.</param>
    /// <returns></returns>
    private static CServer AddLocalServerToList(string dvrSerailNumber)
    {
        // Reads one port from the IPPorts registry key, passing 22801 plus the offset IPPortOffset
        // gives that index as the default; e.g. the Live value defaults to 22801 plus the live
        // port's offset.
        int readRegHelper(string portType, VIGILCom.Common.CClientServer.EnumIPPortIndex portIndex)
        {
            return Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR\IPPorts", portType), 22801 + VIGILCom.Common.CClientServer.IPPortOffset(portIndex));
        }

        CheckAutoLogon(out string sUser, out string sPassword);

        var srv = new VigilServer();
        try
        {
            // The entry always points at the loopback address, gets a fresh random GUID as its own
            // identifier and keeps the DVR GUID as SerialNumber.
            srv.RemoteServerOriginal = "127.0.0.1";
            srv.RemoteServer = "127.0.0.1";
            srv.Description = "127.0.0.1";
            srv.LoggedOn = false;
            srv.POSRunning = false;
            srv.AdjustableClientFeed = false;
            string sLimitSearchToOneDay = CRegistry.ReadRegKey(RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "LimitSearchToOneDay", "1");
            // "1" is passed to ReadRegKey as the fallback value, then converted to a boolean.
            srv.LimitSearchToOneDay = Vigil.Utils.NoneExceptionConvert.ToBooleanVerboseWithDefault(sLimitSearchToOneDay);
            srv.GUID = Guid.NewGuid().ToString();


            srv.UserName = sUser;
            srv.Password = sPassword;


            srv.SetIpport(VIGILCom.Common.CClientServer.EnumIPPortIndex.eDataPort, readRegHelper("Data", VIGILCom.Common.CClientServer.EnumIPPortIndex.eDataPort));
            srv.SetIpport(VIGILCom.Common.CClientServer.EnumIPPortIndex.eLivePort, readRegHelper("Live", VIGILCom.Common.CClientServer.EnumIPPortIndex.eLivePort));
            srv.SetIpport(VIGILCom.Common.CClientServer.EnumIPPortIndex.ePlaybackPort, readRegHelper("Playback", VIGILCom.Common.CClientServer.EnumIPPortIndex.ePlaybackPort));
            srv.SetIpport(VIGILCom.Common.CClientServer.EnumIPPortIndex.eRemoteUpdatesPort, readRegHelper("RemoteUpdates", VIGILCom.Common.CClientServer.EnumIPPortIndex.eRemoteUpdatesPort));
            srv.SetIpport(VIGILCom.Common.CClientServer.EnumIPPortIndex.eCameraControlPort, readRegHelper("CameraControl", VIGILCom.Common.CClientServer.EnumIPPortIndex.eCameraControlPort));
            srv.SetIpport(VIGILCom.Common.CClientServer.EnumIPPortIndex.eRemoteRegPort, readRegHelper("RemoteRegistration", VIGILCom.Common.CClientServer.EnumIPPortIndex.eRemoteRegPort));
            srv.SetIpport(VIGILCom.Common.CClientServer.EnumIPPortIndex.eSmartSearchPort, readRegHelper("SmartSearch", VIGILCom.Common.CClientServer.EnumIPPortIndex.eSmartSearchPort));
            srv.SetIpport(VIGILCom.Common.CClientServer.EnumIPPortIndex.eHTTPPort, readRegHelper("HTTP", VIGILCom.Common.CClientServer.EnumIPPortIndex.eHTTPPort));
            srv.SerialNumber = dvrSerailNumber;

            srv.UseVigilConnect = Vigil.Utils.NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR\EasyLink", "EasyLinkEnabled", "False"));
            srv.VigilConnectAlias = CRegistry.ReadRegKey(RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR\EasyLink", "EasyLinkAlias");

            //Remote extract enhancements
            srv.AlarmPullMode = false;
            srv.POSCheckMode = false;
            // Registration order: the server is added to DvrServers, then shown in the side tree,
            // then the alarms view is refreshed from settings.
            LocalServices.DvrServers.AddServer(srv);
            Program.MainForm.AddDvrToSideTree(srv, false);
            LocalServices.AlarmsModule.UpdateSettings2AlarmsView();
        }
        catch (Exception e)
        {
            string Msg = e.Message + Environment.NewLine + e.StackTrace + Environment.NewLine + e.TargetSite;
        }

        // The server is returned even after an exception, in which case the steps after the
        // failing one were skipped.
        return srv;
    }

    /// <summary>
    /// With VigilConnect=1, only VigilConnect servers whose alias equals Server (ignoring case)
    /// match. With VigilConnect=0, only direct servers whose host and data port both equal the
    /// request's match. Anything else creates a new entry, so this always returns true.
    /// </summary>
    private static bool FindClientLinkServer(ref CServer srv, Parser pars)
    {
        string sServer = pars.Field(FieldServer);
        string sPort = pars.Field(FieldPort);
        string sUserName = pars.Field(FieldUserName);
        string sPassword = pars.Field(FieldPassword);
        int iUseVigilConnect = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(pars.Field(FieldUseVigilConnect));
        bool bFound = false;

        foreach (CServer Server in LocalServices.DvrServers)
        {
            if (Server.UseVigilConnect && iUseVigilConnect == 1)
            {
                if (string.Compare(Server.VigilConnectAlias, sServer, StringComparison.OrdinalIgnoreCase) != 0)
                {
                    continue;
                }

                srv = Server;
                bFound = true;
                break;
            }

            if (Server.UseVigilConnect == false && iUseVigilConnect == 0 && string.Compare(Server.RemoteServer, sServer, StringComparison.OrdinalIgnoreCase) == 0 && Server.GetIPPort(VIGILCom.Common.CClientServer.EnumIPPortIndex.eDataPort) == Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(sPort))
            {
                srv = Server;
                bFound = true;
                break;
            }
        }

        if (bFound == false)
        {
            string serialNumber = Guid.NewGuid().ToString();
            // The new entry uses the request host as both address and description, the request
            // credentials, and a random GUID as serial number.
            srv = LocalServices.DvrServers.Add(sServer, sServer, sUserName, sPassword, false, false, false, serialNumber);
            srv.SaveLogon = true;
            srv.UseVigilConnect = iUseVigilConnect == 1;
            srv.VigilConnectAlias = sServer;
            srv.UseSiteNameForDescription = true;

            //Remote extract enhancements
            srv.POSCheckMode = false;
            srv.POSCheckIntervalSec = 10;
            srv.AlarmPullMode = false;
            srv.AlarmPullIntervalMillSec = 10000;

            int iPort = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(sPort);
            // Every port index is derived from the single request port plus that index's offset;
            // e.g. Port 5000 gives each index 5000 plus its IPPortOffset.
            foreach (VIGILCom.Common.CClientServer.EnumIPPortIndex EnumIPPortIndex in Enum.GetValues(typeof(VIGILCom.Common.CClientServer.EnumIPPortIndex)))
            {
                srv.SetIpport(EnumIPPortIndex, iPort + VIGILCom.Common.CClientServer.IPPortOffset(EnumIPPortIndex));
            }

            Program.MainForm.AddDvrToSideTree(srv, false);
            LocalServices.AlarmsModule.UpdateSettings2AlarmsView();

            bFound = true;
        }

        return bFound;
    }

    /// <summary>
    /// Works only against the local DVR. A logged-on session is closed and reopened, and quick
    /// export opens only if the server is logged on after DoLogin.
    /// </summary>
    private static void HandleClientLinkEasyEvidence(Parser pars)
    {
        CServer Server = null;
        if (FindLocalServer(ref Server, pars) == false || Server is null)
        {
            return;
        }

        if (Server.LoggedOn == false)
        {
            Program.MainForm.DoLogin(Server.GUID, false, false, true, true, false, false);
        }
        else
        {
            Server.Logoff(false, true, true);
            Program.MainForm.DoLogin(Server.GUID, false, false, true, true, false, false);
        }

        //Show the export dialog
        if (Server.LoggedOn)
        {
            Program.MainForm.ShowQuickExport(Server);
        }
    }

    /// <summary>
    /// Like HandleSearch, but the server is found by client-link rules, the credentials come from
    /// the User and Psd fields, and only one camera is played.
    /// </summary>
    private static void HandleClientLinkPlayback(Parser pars)
    {
        CServer Server = null;
        if (FindClientLinkServer(ref Server, pars) == false || Server is null)
        {
            return;
        }

        if (Server.LoggedOn == false) //Login if required
        {
            if (string.IsNullOrEmpty(Server.UserName) && string.IsNullOrEmpty(Server.Password))
            {
                if (string.Compare(Server.UserName, pars.Field("UserName"), StringComparison.OrdinalIgnoreCase) == 0 || Server.Password != pars.Field("Password"))
                {
                    Server.UseAlias = true;
                    Server.UserName = pars.Field(FieldUserName);
                    Server.Password = pars.Field(FieldPassword);
                    Program.MainForm.DoLogin(Server.GUID, true, true, true, true, false, false);
                }
                else
                {
                    Program.MainForm.DoLogin(Server.GUID, false, false, true, true, false, false);
                }
            }
            else
            {
                // Stored credentials are replaced only when the request carries both a user name
                // and a password.
                if (string.IsNullOrEmpty(pars.Field(FieldUserName)) == false && string.IsNullOrEmpty(pars.Field(FieldPassword)) == false)
                {
                    Server.UserName = pars.Field(FieldUserName);
                    Server.Password = pars.Field(FieldPassword);
                }

                Program.MainForm.DoLogin(Server.GUID, false, false, true, true, false, false);
            }
        }
        else //Logout and login as different user
        {
            if (LocalServices.SearchUi.IsLoaded)
            {
                LocalServices.SearchUi.Destroy();
            }

            Server.Logoff(false, true, true);
            Program.MainForm.DoLogin(Server.GUID, false, false, true, true, false, false);
        }

        //Show the search window
        if (Server.LoggedOn)
        {
            ISearchForm sch = null;
            LocalServices.SearchUi.Show(Program.MainForm);
            try
            {
                // Reading SearchForm may throw; sch then stays null and nothing more is done.
                sch = LocalServices.SearchUi.SearchForm;
            }
            catch (Exception)
            {
                //Ignore, sch is Nothing
            }

            if (sch is not null)
            {
                // CamNum is 1-based and defaults to -1, meaning no single camera; DigitalPresetNum
                // defaults to 0.
                int iCamera = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(pars.Field(FieldCameraNumber), -1);
                int iDigitalPresetNo = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(pars.Field(FieldDigitalPresetNo), 0);
                bool serverSet = sch.SetServerToSearch(Server);

                // A missing or unparsable time leaves the form's current start or end unchanged.
                if (DateTime.TryParse(pars.Field(FieldStartTime), out DateTime StartDT))
                {
                    sch.SetStartDateTime(StartDT);
                }

                if (DateTime.TryParse(pars.Field(FieldEndTime), out DateTime EndDT))
                {
                    sch.SetEndDateTime(EndDT);
                }

                // SetAllCams selects every camera first; a positive CamNum then narrows the
                // selection to its zero-based index, e.g. CamNum 3 becomes index 2.
                if (serverSet && sch.PrepCamList())
                {
                    sch.SetAllCams(Server);
                    if (iCamera > 0)
                    {
                        sch.SetCameras(Server, new List<int> { iCamera - 1 });
                    }

                    // The automation flag is set only around Retrieve and cleared right after it.
                    sch.SetCallByAutomation(true);
                    sch.Retrieve(true, true);
                    sch.SetCallByAutomation(false);
                }

                // The scan runs even if the retrieve was skipped, over whatever the result list
                // holds.
                foreach (System.Windows.Forms.ListViewItem itm in LocalServices.SearchUi.SearchForm.lvwSearchResults.Items)
                {
                    // Item names carry one leading character before a zero-based camera index;
                    // e.g. CamNum 3 matches the item whose name after the first character parses
                    // to 2. The default CamNum of -1 compares as -2, so no item matches.
                    if (iCamera - 1 == Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(itm.Name.Substring(1), -1))
                    {
                        VIGILClient.VIGILCom.VigilCommon.CGlobals.DraggedListItem = itm;
                        // The playback is found by a title made of the item text, a colon and a
                        // space, and its first sub-item, both trimmed.
                        string k = itm.Text.Trim() + ": " + itm.SubItems[1].Text.Trim();
                        // The preset is passed minus one, so the default 0 becomes -1. A failed
                        // launch ends the loop without resuming play or bringing the main form
                        // forward.
                        if (!LocalServices.SearchUi.SearchForm.LaunchPlaybackByTitle(k, out _, null, iDigitalPresetNo - 1))
                        {
                            break;
                        }

                        //Resume play when the playback starts
                        VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.Play();

                        Program.MainForm.BringToFront();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Handles both Search and RefreshReviewStation. It finds or creates the server and logs on, or
    /// logs off and back on. For Search it opens the window, retrieves with the requested times,
    /// cameras and POS filters, and launches playback for matching results.
    /// </summary>
    private static void HandleSearch(Parser pars, bool toOpenSearchWindow)
    {
        CServer Server = null;
        if (FindServer(ref Server, pars) == false || Server is null)
        {
            return;
        }

        if (Server.LoggedOn == false) //Login if required
        {
            // Request credentials, with UseAlias set, can be applied only when the entry has
            // neither a stored user name nor a stored password.
            if (string.IsNullOrEmpty(Server.UserName) && string.IsNullOrEmpty(Server.Password))
            {
                if (string.Compare(Server.UserName, pars.Field("UserName"), StringComparison.OrdinalIgnoreCase) == 0 || Server.Password != pars.Field("Password"))
                {
                    Server.UseAlias = true;
                    Server.UserName = pars.Field("UserName");
                    Server.Password = pars.Field("Password");
                    Program.MainForm.DoLogin(Server.GUID, true, true, true, true, false, false);
                }
                else
                {
                    Program.MainForm.DoLogin(Server.GUID, false, false, true, true, false, false);
                }
            }
            else
            {
                Program.MainForm.DoLogin(Server.GUID, false, false, true, true, false, false);
            }
        }
        else //Logout and login as different user
        {
            if (LocalServices.SearchUi.IsLoaded)
            {
                LocalServices.SearchUi.Destroy();
            }

            Server.Logoff(false, true, true);
            Program.MainForm.DoLogin(Server.GUID, false, false, true, true, false, false);
        }

        //Show the search window
        if (Server.LoggedOn & toOpenSearchWindow)
        {
            ISearchForm sch = null;
            LocalServices.SearchUi.Show(Program.MainForm);
            try
            {
                sch = LocalServices.SearchUi.SearchForm;
            }
            catch (Exception)
            {
                //Ignore, sch is Nothing
            }

            if (sch is not null)
            {
                if (DateTime.TryParse(pars.Field(FieldStartTime), out DateTime StartDT))
                {
                    sch.SetStartDateTime(StartDT);
                }

                if (DateTime.TryParse(pars.Field(FieldEndTime), out DateTime EndDT))
                {
                    sch.SetEndDateTime(EndDT);
                }

                // Review-station servers get an extra retrieve before the server is set on the
                // form.
                if (Server.IsReviewStation)
                {
                    sch.Retrieve(true, true);
                }

                if (sch.SetServerToSearch(Server) && sch.PrepCamList())
                {
                    sch.SetAllCams(Server);

                    // Cameras is a comma-separated list of 1-based numbers, turned into zero-based
                    // indexes; e.g. "1,3" gives [0, 2]. When the field is empty, all cameras from
                    // SetAllCams stay selected.
                    if (pars.Field("Cameras").Length > 0)
                    {
                        string[] CamNums = pars.Field("Cameras").Split(',');
                        var CamList = new List<int>();
                        if (CamNums.Length > 0)
                        {
                            foreach (string Cam in CamNums)
                            {
                                CamList.Add(Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(Cam) - 1);
                            }
                        }
                        sch.SetCameras(Server, CamList);
                    }

                    var posSearchParams = new POS.CPOSSearchParameters();
                    // POS filters are filled only when the server runs POS and POSEnabled is
                    // exactly "True"; otherwise Retrieve gets a freshly constructed parameter
                    // object.
                    if (Server.POSRunning & pars.Field("POSEnabled") == "True")
                    {
                        posSearchParams.MinValue = pars.Field("POSValue");
                        posSearchParams.RegisterNo = pars.Field("POSRegister");
                        posSearchParams.Item = pars.Field("POSItem");
                        posSearchParams.Action = pars.Field("POSAction");
                        posSearchParams.PriceCompareType = (CGlobals.EnumPriceCompareType)Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(pars.Field("POSCompare"));
                        posSearchParams.ReceiptNo = pars.Field("POSReceiptNum");
                        posSearchParams.Cashier = pars.Field("POSCashier");
                    }

                    sch.Retrieve(true, true, posSearchParams);
                }

                // MultiScreen lets up to four matching results launch; without it, only the first
                // match launches and the method returns.
                bool multiScreen = Vigil.Utils.NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("MultiScreen"));
                int itemCount = 0;
                var saCamNums = pars.Field("Cameras").Split(',');
                int iDigitalPresetNo = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(pars.Field(FieldDigitalPresetNo));

                foreach (System.Windows.Forms.ListViewItem itm in LocalServices.SearchUi.SearchForm.lvwSearchResults.Items)
                {
                    for (int i = 0; i < saCamNums.Length; i++)
                    {
                        if (Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(saCamNums[i], -1) - 1 == Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(itm.Name.Substring(1), -1))
                        {
                            VIGILClient.VIGILCom.VigilCommon.CGlobals.DraggedListItem = itm;
                            LocalServices.SearchUi.SearchForm.LaunchPlayback(out _, -1, -1, null, iDigitalPresetNo);
                            itemCount++;

                            // After the first, second and third launch the inner loop breaks and
                            // the scan continues; the fourth launch, or any launch without
                            // MultiScreen, returns.
                            if (multiScreen && itemCount < 4)
                            {
                                break;
                            }

                            return;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// A server matches either as a review station with the same serial number as the GUID field,
    /// when IsReviewStationServer is true, or by host and data port equal to Server and Port. The
    /// first match in list order wins, and an unmatched non-review-station request returns false.
    /// </summary>
    private static bool FindServer(ref CServer srv, Parser pars)
    {
        string sDesc = pars.Field("ServerDescription", "Review Station");
        string sUser = string.Empty;
        string sPass = string.Empty;
        bool bIsRS = Vigil.Utils.NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("IsReviewStationServer", "False"));
        string serialNumber = pars.Field("GUID");

        bool bFound = false;
        foreach (CServer Server in LocalServices.DvrServers)
        {
            if (bIsRS && Server.IsReviewStation && string.Compare(Server.SerialNumber, serialNumber, StringComparison.OrdinalIgnoreCase) == 0)
            {
                srv = Server;
                bFound = true;
                break;
            }

            if (string.Compare(Server.RemoteServer, pars.Field("Server"), StringComparison.OrdinalIgnoreCase) == 0 && Server.GetIPPort(VIGILCom.Common.CClientServer.EnumIPPortIndex.eDataPort) == Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(pars.Field(FieldPort)))
            {
                srv = Server;
                bFound = true;
                break;
            }
        }

        if (bFound == false & bIsRS)
        {
            //We need a review station server entry that's not in the list, add it.
            Guid g = Guid.NewGuid();
            // The new review-station entry points at localhost, uses ServerDescription (default
            // "Review Station") and empty credentials, and gets a random GUID as serial number.
            srv = LocalServices.DvrServers.Add("localhost", sDesc, sUser, sPass, false, false, false, g.ToString());
            srv.Description = sDesc;
            srv.SaveLogon = true;
            srv.UseVigilConnect = false;
            srv.VigilConnectAlias = string.Empty;
            srv.UseSiteNameForDescription = true;
            srv.IsReviewStation = bIsRS;

            //Remote extract enhancements
            srv.POSCheckMode = false;
            srv.POSCheckIntervalSec = 10;
            srv.AlarmPullMode = false;
            srv.AlarmPullIntervalMillSec = 10000;
            Program.MainForm.AddDvrToSideTree(srv, false);
            LocalServices.AlarmsModule.UpdateSettings2AlarmsView();
            bFound = true;
        }

        return bFound;
    }

    /// <summary>
    /// Shows the custom data tab, titled by Title or a localized default, and rebuilds its list
    /// from the Header and Data fields.
    /// </summary>
    private static void HandleCustomData(Parser pars)
    {
        string sTitle = pars.Field("Title");
        Program.MainForm.TabMain.GetTabPage(MainUI.MDIForm1.TabMainPageId.TabPageCustomData).Text = sTitle.Length > 0 ? sTitle : Vigil.Localization.Languages.GetLanString("IDS_CUSTOM_DATA");
        Program.MainForm.TabMain.SetPageVisible(MainUI.MDIForm1.TabMainPageId.TabPageCustomData, true);
        Program.MainForm.TabMain.SetSelectedPage(MainUI.MDIForm1.TabMainPageId.TabPageCustomData);

        Program.MainForm.SplitterSizeChange(0);

        Program.MainForm.lvwCustomData.BeginUpdate();
        Program.MainForm.lvwCustomData.Items.Clear();
        Program.MainForm.lvwCustomData.Columns.Clear();

        //Populate columns
        string[] saHeader = pars.Field("Header").Split('\t');
        // Header is tab-separated; each name becomes a column 94 pixels wide until the auto-resize
        // below.
        for (int i = 0; i < saHeader.Length; i++)
        {
            _ = Program.MainForm.lvwCustomData.Columns.Add(saHeader[i], 94);
        }
        int columnCount = saHeader.Length;

        //Populate rows
        string[] saData = pars.Field("Data").Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
        // Rows are split on Environment.NewLine and the last part is skipped, so the text is
        // expected to end with a newline; e.g. "a\tb\r\nc\td\r\n" on Windows splits into three
        // parts and yields two rows. Without a trailing newline, the final row is not shown.
        for (int i = 0; i < saData.Length - 1; i++)
        {
            string[] saRow = saData[i].Split('\t');
            System.Windows.Forms.ListViewItem lvItem = Program.MainForm.lvwCustomData.Items.Add(saRow[0]);

            for (int j = 1; j < saRow.Length; j++)
            {
                // Rows with more cells than columns add unnamed columns; e.g. two headers and a
                // four-cell row raise the column count to four.
                if (j >= columnCount)
                {
                    _ = Program.MainForm.lvwCustomData.Columns.Add("", 94);
                    columnCount++;
                }

                _ = lvItem.SubItems.Add(saRow[j]);
            }
        }

        // Columns are sized to content only after all rows are in, between BeginUpdate and
        // EndUpdate, so the list redraws once.
        Program.MainForm.lvwCustomData.AutoResizeColumns(System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent);
        Program.MainForm.lvwCustomData.EndUpdate();
    }

    #endregion Private Methods

    #region Internal Structures

    /// <summary>
    /// Mirrors the field layout of the Win32 COPYDATASTRUCT used with WM_COPYDATA, with the data
    /// marshaled as a wide string.
    /// </summary>
    internal struct AutomationCopyData
    {
        public IntPtr dwData;
        public int cbData;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        public string lpData;
    }

    #endregion Internal Structures

    #region Private Fields

    /// <summary>
    /// Backing count for SuppressAutomation; it starts at zero, so automation is allowed until
    /// something suppresses it.
    /// </summary>
    private static int _suppressAutomationRefCount;

    #region Field Names

    /// <summary>
    /// Request field keys read by the client-link handlers; HandleSearch and FindServer read some
    /// keys, such as UserName and Password, as literals instead.
    /// </summary>
    private const string FieldServer = "Server";
    private const string FieldPort = "Port";
    private const string FieldStartTime = "StartTime";
    private const string FieldEndTime = "EndTime";
    private const string FieldUserName = "User";
    private const string FieldPassword = "Psd";
    private const string FieldCameraNumber = "CamNum";
    private const string FieldUseVigilConnect = "VigilConnect";
    private const string FieldDigitalPresetNo = "DigitalPresetNum";

    #endregion Field Names

    #endregion Private Fields
} //end: class CAutomation
