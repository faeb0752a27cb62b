/*
 * Logs the client onto a chosen server, and changes a user's password through the server's
 * access-control requests. DoLogin points Program.CurrentSelectedDVR at an entry in the server
 * collection and picks the credentials: stored ones, shared VCM ones, or ones typed into a login
 * dialog. It then sends a composite login request over a socket and, unless the attempt was
 * aborted, sets up alarms, the main-interface views and the saved settings. UpdateUserPassword
 * reads users, groups and permissions into a CUserManagement with one multi-request, lets the user
 * edit a password, and writes the whole list back with a second multi-request. Both access-control
 * paths build their sub-requests with CreateAccessControlRequest, which reads the current server's
 * user name, so Program.CurrentSelectedDVR must be set before they run.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ATLPARSERLib;
using ATLREQUESTLib;
using BriraZo.NET;
using Vigil.Core;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Log;
using Vigil.Utils;
using VIGILClient.ClientSettings;
using VIGILClient.Export;
using VIGILClient.Garbenia;
using VIGILClient.Garbenia.UI;
using VIGILClient.Requests2Dvr;
using ATLSOCKETLib;
using VIGILClient.ServerSettings;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom.VigilConnect;
using Vigil.Gui.Forms;
using Vigil.Theme;

namespace VIGILClient.MainUI
{
    internal partial class MDIForm1 : FormVigilBase, IGarbeniaUI
    {
        private bool UpdateUserPassword(string userName)
        {
            // Becomes true only once the server answers the save with Result "OK". Closing the
            // dialog before that returns false.
            bool passwordSaved = false;
            // IsLoading stays true for the whole edit loop and is set back to false at the end,
            // whether or not a save succeeded.
            CUserManagement cUserManagement = new CUserManagement
            {
                Server = Program.CurrentSelectedDVR,
                IsLoading = true
            };
            // Loads the server's current users, groups, permissions and links into
            // cUserManagement. The save below sends all of them back, not just the changed user.
            LoadUserList95(cUserManagement, Program.CurrentSelectedDVR.UserName);
            frmUpdatePassword frmUpdatePassword = new frmUpdatePassword();
            string pass = Program.CurrentSelectedDVR.Password;
            // Shows the dialog again after each failed save. The loop ends when the dialog returns
            // false or on the first save that succeeds. userName and pass are passed by ref, so a
            // retry starts from what was typed last.
            while (frmUpdatePassword.EditUser(ref userName, ref pass))
            {
                cUserManagement.ModifyPassword(userName, pass);
                if (SaveUserList85(cUserManagement, userName))
                {
                    // The stored password changes only after the server confirms, so later
                    // requests to this server use the new password.
                    Program.CurrentSelectedDVR.Password = pass;
                    VigilMessageBox.Show(this, ((string)Languages.GetLanString("IDS_USER_PASSWORD_CHANGED_SUCCESS")).Replace("[XXX]", userName), COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    passwordSaved = true;
                    break;
                }
                VigilMessageBox.Show(this, Languages.GetLanString("IDS_USER_PASSWORD_CHANGED_FAILED"), COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            cUserManagement.IsLoading = false;
            return passwordSaved;
        }

        /// <summary>
        /// Sends four sub-requests in one multi-request, in this order: add groups, assign
        /// permissions to groups, add users, assign users to groups. Returns true only when the
        /// reply's Result field is "OK". A null userManagement returns false without contacting the
        /// server.
        /// </summary>
        private bool SaveUserList85(CUserManagement userManagement, string sChangedPasswordUser = null)
        {
            if (userManagement == null)
            {
                return false;
            }
            CRequest cRequest = new CRequest
            {
                ServerCommand = eCommand.eAccessControl
            };
            cRequest.AddParam("IsMultiRequest", "TRUE");
            CRequest cRequest2 = CreateAccessControlRequest("Group", "Add");
            CRequest cRequest3 = CreateAccessControlRequest("Group", "Assign");
            // Each group adds one Value1 to Group/Add. Each of its permission ids adds a
            // Value1/Value2 pair to Group/Assign, so the pairs match only by order. Example: group
            // "Ops" with permissions 3 and 7 yields Value1=Ops, Value2=3, Value1=Ops, Value2=7.
            foreach (Vigil.Core.Group value in userManagement.GetGroups().Values)
            {
                cRequest2.AddParam("Value1", value.GroupName);
                foreach (int key in value.GetPermissionsByGroup().Keys)
                {
                    cRequest3.AddParam("Value1", value.GroupName);
                    cRequest3.AddParam("Value2", key.ToString());
                }
            }
            CRequest cRequest4 = CreateAccessControlRequest("User", "Add");
            CRequest cRequest5 = CreateAccessControlRequest("User", "Assign");
            // ChangedPasswordUser is added only when a user name is given.
            if (!string.IsNullOrEmpty(sChangedPasswordUser))
            {
                cRequest4.AddParam("ChangedPasswordUser", sChangedPasswordUser);
            }
            // For each user, Value1 is the name and Value2 the password, again paired by order.
            foreach (Vigil.Core.User value2 in userManagement.GetUsers().Values)
            {
                cRequest4.AddParam("Value1", value2.UserName);
                cRequest4.AddParam("Value2", value2.Password);
                // IsHashed is "False" for users whose password still needs hashing, which tells
                // the server how to treat Value2.
                cRequest4.AddParam("IsHashed", (!value2.NeedsHashing).ToString());
                Vigil.Core.Group immediateGroup = value2.GetImmediateGroup();
                // A user with no immediate group gets no entry in the User/Assign sub-request.
                if (immediateGroup != null)
                {
                    cRequest5.AddParam("Value1", value2.UserName);
                    cRequest5.AddParam("Value2", immediateGroup.GroupName);
                }
            }
            // Refresh is set only on the last sub-request, the user-to-group assignment.
            cRequest5.AddParam("Refresh", "TRUE");
            // Each sub-request's text is turned into ANSI bytes and then Base64, so it travels as
            // one RequestData parameter. These four lines set the order in which the server
            // receives the sub-requests.
            cRequest.AddParam("RequestData", Convert.ToBase64String(Languages.GetANSIEncoding().GetBytes(cRequest2.Data())));
            cRequest.AddParam("RequestData", Convert.ToBase64String(Languages.GetANSIEncoding().GetBytes(cRequest3.Data())));
            cRequest.AddParam("RequestData", Convert.ToBase64String(Languages.GetANSIEncoding().GetBytes(cRequest4.Data())));
            cRequest.AddParam("RequestData", Convert.ToBase64String(Languages.GetANSIEncoding().GetBytes(cRequest5.Data())));
            // The progress window uses the ST style for every theme except Light.
            IPSocket sock = new IPSocketClass
            {
                Timeout = Program.ServerConnectionTimeoutSeconds,
                ShowProgressWnd = true,
                STStyleProgress = ((VigilThemeManager.CurrentTheme != VigilTheme.Light) ? true : false)
            };
            ATLPARSERLib.Parser parser = new ATLPARSERLib.ParserClass();
            // The server's reply is read into parser, which the Result check below uses.
            NetworkHelper.ConnectSocket(sock, parser, Program.CurrentSelectedDVR, cRequest, CClientServer.EnumIPPortIndex.eDataPort, true, false, false, null, false, false, true, "");
            return parser.Field("Result") == "OK";
        }

        /// <summary>
        /// Sends one multi-request with five Get sub-requests, then reads the reply blocks in the
        /// same order: users, groups, permissions, user-group links and group-permission links.
        /// parser.MoveNext steps between blocks. Changing the request order means changing the read
        /// order too. A null userManagement does nothing.
        /// </summary>
        private void LoadUserList95(CUserManagement userManagement, string userName)
        {
            if (userManagement != null)
            {
                CRequest cRequest = new CRequest
                {
                    ServerCommand = eCommand.eAccessControl
                };
                cRequest.AddParam("IsMultiRequest", "TRUE");
                CRequest cRequest2 = CreateAccessControlRequest("Users", "Get");
                cRequest.AddParam("RequestData", Convert.ToBase64String(Languages.GetANSIEncoding().GetBytes(cRequest2.Data())));
                CRequest cRequest3 = CreateAccessControlRequest("Groups", "Get");
                cRequest.AddParam("RequestData", Convert.ToBase64String(Languages.GetANSIEncoding().GetBytes(cRequest3.Data())));
                CRequest cRequest4 = CreateAccessControlRequest("Permissions", "Get");
                cRequest.AddParam("RequestData", Convert.ToBase64String(Languages.GetANSIEncoding().GetBytes(cRequest4.Data())));
                CRequest cRequest5 = CreateAccessControlRequest("UserGroup", "Get");
                cRequest.AddParam("RequestData", Convert.ToBase64String(Languages.GetANSIEncoding().GetBytes(cRequest5.Data())));
                CRequest cRequest6 = CreateAccessControlRequest("GroupPermission", "Get");
                cRequest.AddParam("RequestData", Convert.ToBase64String(Languages.GetANSIEncoding().GetBytes(cRequest6.Data())));
                // Sends the request through the server object itself and returns the reply parser,
                // whose ResponseData fields hold the sub-responses in order.
                ATLPARSERLib.Parser parser = Program.CurrentSelectedDVR.SendRequest(cRequest, false, Program.ServerConnectionTimeoutSeconds, true);
                ATLPARSERLib.Parser parser2 = new ATLPARSERLib.ParserClass();
                // Each ResponseData is decoded from Base64 and then from ANSI into its own parser,
                // which is read row by row until IsEOF.
                parser2.Data = Languages.GetANSIEncoding().GetString(Convert.FromBase64String(parser.Field("ResponseData")));
                ATLPARSERLib.Parser parser3 = parser2;
                parser3.DataEnd();
                while (!parser3.IsEOF())
                {
                    string sUserName = parser3.Field("Field0");
                    // Rows with an empty user name are skipped. Field1 is the password, stored
                    // along with its IsHashed flag.
                    if (!string.IsNullOrEmpty(sUserName))
                    {
                        string sPassword = parser3.Field("Field1");
                        // The flag is converted through NoneExceptionConvert rather than
                        // bool.Parse.
                        bool isHashed = NoneExceptionConvert.ToBooleanVerboseWithDefault(parser3.Field("IsHashed"));
                        userManagement.AddUser(sUserName, sPassword, false, isHashed);
                    }
                    parser3.MoveNext();
                }
                // Moves to the groups block.
                parser.MoveNext();
                ATLPARSERLib.Parser parser4 = new ATLPARSERLib.ParserClass();
                parser4.Data = Languages.GetANSIEncoding().GetString(Convert.FromBase64String(parser.Field("ResponseData")));
                ATLPARSERLib.Parser parser5 = parser4;
                parser5.DataEnd();
                while (!parser5.IsEOF())
                {
                    string sGroupName = parser5.Field("Field0");
                    // Rows with an empty group name are skipped.
                    if (!string.IsNullOrEmpty(sGroupName))
                    {
                        userManagement.AddGroup(sGroupName);
                    }
                    parser5.MoveNext();
                }
                // Moves to the permissions block.
                parser.MoveNext();
                ATLPARSERLib.Parser parser6 = new ATLPARSERLib.ParserClass();
                parser6.Data = Languages.GetANSIEncoding().GetString(Convert.FromBase64String(parser.Field("ResponseData")));
                ATLPARSERLib.Parser parser7 = parser6;
                parser7.DataEnd();
                // iInstanceId_P is passed by ref to the permission checks and is reused across
                // rows.
                int iInstanceId_P = 0;
                while (!parser7.IsEOF())
                {
                    int permissionId = NoneExceptionConvert.ToInt32WithDefault(parser7.Field("Field0"));
                    // Camera and audio-channel permissions carry a display name in Field1. All
                    // other permissions carry an integer in Field1 and a string in Field2, which
                    // go to the other AddPermission overload.
                    if (Vigil.Core.Permissions.IsCameraPermission(permissionId, ref iInstanceId_P) || Vigil.Core.Permissions.IsAudioChannelPermission(permissionId, ref iInstanceId_P))
                    {
                        string permissionName = parser7.Field("Field1");
                        // On servers whose version is at or above "9.70.0026", a non-empty name
                        // gets a localized prefix. For example, a camera permission named "Lobby"
                        // becomes "<IDS_CAMERA text>: Lobby".
                        if (!string.IsNullOrEmpty(permissionName) && Program.CurrentSelectedDVR.Version.CompareTo(new CVersion("9.70.0026")) >= 0)
                        {
                            permissionName = $"{Languages.GetLanString(Vigil.Core.Permissions.IsCameraPermission(permissionId, ref iInstanceId_P) ? "IDS_CAMERA" : "IDS_AUDIO_CHANNEL")}: {permissionName}";
                        }
                        userManagement.AddPermission(permissionId, permissionName);
                    }
                    else
                    {
                        userManagement.AddPermission(permissionId, NoneExceptionConvert.ToInt32WithDefault(parser7.Field("Field1")), parser7.Field("Field2"));
                    }
                    parser7.MoveNext();
                }
                // Moves to the user-to-group block, where Field0 is the user and Field1 the group.
                parser.MoveNext();
                ATLPARSERLib.Parser parser8 = new ATLPARSERLib.ParserClass();
                parser8.Data = Languages.GetANSIEncoding().GetString(Convert.FromBase64String(parser.Field("ResponseData")));
                ATLPARSERLib.Parser parser9 = parser8;
                parser9.DataEnd();
                while (!parser9.IsEOF())
                {
                    userManagement.AssignUserToGroup(parser9.Field("Field0"), parser9.Field("Field1"));
                    parser9.MoveNext();
                }
                // Moves to the group-permission block, where Field0 is the permission id and
                // Field1 the group name.
                parser.MoveNext();
                ATLPARSERLib.Parser parser10 = new ATLPARSERLib.ParserClass();
                parser10.Data = Languages.GetANSIEncoding().GetString(Convert.FromBase64String(parser.Field("ResponseData")));
                ATLPARSERLib.Parser parser11 = parser10;
                parser11.DataEnd();
                while (!parser11.IsEOF())
                {
                    userManagement.AssignPermToGroup(NoneExceptionConvert.ToInt32WithDefault(parser11.Field("Field0")), parser11.Field("Field1"));
                    parser11.MoveNext();
                }
            }
        }

        /// <summary>
        /// Every access-control sub-request carries Class, Operation, Source=Client and the current
        /// server's user name. Program.CurrentSelectedDVR must be non-null.
        /// </summary>
        private CRequest CreateAccessControlRequest(string sClass, string sOperation)
        {
            CRequest cRequest = new CRequest();
            cRequest.ServerCommand = eCommand.eAccessControl;
            cRequest.AddParam("Class", sClass);
            cRequest.AddParam("Operation", sOperation);
            cRequest.AddParam("Source", "Client");
            cRequest.AddParam("User", Program.CurrentSelectedDVR.UserName);
            return cRequest;
        }

        /// <summary>
        /// Relabels the server's tree node only when it is logged on. For example, description
        /// "Store 1" and user "admin" give "Store 1 (admin)", with the user part passed through
        /// LanguagesHelper.RTL.
        /// </summary>
        private void HandlePostLogon(CServer oServer)
        {
            if (oServer != null && oServer.LoggedOn)
            {
                Dvr dvrFromSideTree = GetDvrFromSideTree(oServer);
                if (dvrFromSideTree != null)
                {
                    dvrFromSideTree.Header = oServer.Description + Vigil.General.LanguagesHelper.RTL(" (" + oServer.LoggedOnUser.UserName + ")");
                }
            }
        }

        /// <summary>
        /// Logs onto the given server and loops until the login succeeds, is cancelled or aborted,
        /// or fails with logoffOnFail set. After a general failure the loop goes round again and
        /// forces the credential prompt. bLoginAborted skips the post-login setup. _isDoLoggingOn
        /// blocks a second call from starting while one is running. Any exception is swallowed, and
        /// the result is reported as a failure.
        /// </summary>
        public LoginResult DoLogin(string dvrGUID, bool bTemporaryLogin, bool bUseLastTempLoginCredentials, bool bEnsureVisible, bool bShowError, out bool bCancelled, out bool loginFailed, out int socketErrorCode, IPSocket? sock = null, bool bConnectAs = false, bool bManualLogon = false, bool bRestoreVirtualInputs = false, bool logoffOnFail = false)
        {
            // The out values are reset first, so the early return below also gives well-defined
            // outputs.
            bCancelled = false;
            loginFailed = false;
            socketErrorCode = 0;
            // A call made while another login is running returns eLoginFailOther at once, without
            // changing the flag or any server state.
            if (_isDoLoggingOn)
            {
                return LoginResult.eLoginFailOther;
            }
            _isDoLoggingOn = true;
            bool isDVRAnyTime = false;
            if (Program.Splash != null)
            {
                Program.Splash.Close();
            }
            _myLogger.InfoFormat("VIGIL Server Login Started...");
            tbrMain.Visible = true;
            LoginResult result = LoginResult.eLoginSuccess;
            bool bLoginAborted = false;
            try
            {
                while (true)
                {
                    // The server is looked up again on every pass, so a retry works on the same
                    // collection entry through Program.CurrentSelectedDVR.
                    Program.CurrentSelectedDVR = LocalServices.DvrServers[dvrGUID];
                    // Auto-login applies when VCM settings are in use, remember-site-login is on
                    // and the server has no user name. The shared VCM credentials from CGlobals
                    // are then copied onto the server.
                    var autoLogin = LocalServices.VCM.UsingVCMSettings && (bool)SettingsManager.GetSettingInstance<StartupSettings>().RememberVCMSiteLogin && (string.IsNullOrEmpty(Program.CurrentSelectedDVR.UserName) || string.IsNullOrEmpty(Program.CurrentSelectedDVR.UserName));
                    if (autoLogin)
                    {
                        Program.CurrentSelectedDVR.UseAlias = true;
                        Program.CurrentSelectedDVR.UserName = CGlobals.DvrUserNameForVcmLogin;
                        Program.CurrentSelectedDVR.Password = CGlobals.DvrPasswordForVcmLogin;
                    }
                    //prompt for user details if connecting normally
                    if (bTemporaryLogin || string.IsNullOrEmpty(Program.CurrentSelectedDVR.UserName))
                    {
                        Program.CurrentSelectedDVR.UseAlias = true;
                        var startupSettings = SettingsManager.GetSettingInstance<StartupSettings>();
                        // With bUseLastTempLoginCredentials set, no dialog is shown and whatever
                        // credentials are already on the server object are used.
                        if (!bUseLastTempLoginCredentials)
                        {
                            // An automatic call (neither connect-as nor manual) with auto-logon on
                            // and failure prompting off gives up without showing the dialog, and
                            // is counted as an aborted general failure.
                            if (!(bool)startupSettings.PromptAutoLogonFailure && (bool)startupSettings.AutoLogonServers && !bConnectAs && !bManualLogon)
                            {
                                Program.CurrentSelectedDVR.UseAlias = LocalServices.VCM.UsingVCMSettings && (bool)SettingsManager.GetSettingInstance<StartupSettings>().RememberVCMSiteLogin;
                                result = LoginResult.eLoginGeneralFail;
                                bLoginAborted = true;
                                break;
                            }
                            // The dialog starts blank. The using declaration disposes it when this
                            // pass ends, including on break.
                            using var frmLogin = new VIGILClient.VIGILCom.VigilCommon.frmLogin(new VIGILClient.VIGILCom.VigilCommon.frmLogin.LoginParams())
                            {
                                UserName = string.Empty,
                                Password = string.Empty,
                            };
                            frmLogin.Text = (string)Languages.GetLanString("IDS_DVRLOGIN") + " [" + Program.CurrentSelectedDVR.Description + "]";
                            DialogResult dialogResult = frmLogin.ShowDialog(this);
                            if (dialogResult == DialogResult.OK)
                            {
                                // Any existing session is logged off before the new credentials
                                // are written onto the server.
                                Program.CurrentSelectedDVR.Logoff(false, !bConnectAs);
                                Program.CurrentSelectedDVR.UseAlias = true;
                                //override
                                Program.CurrentSelectedDVR.UserName = frmLogin.UserName;
                                Program.CurrentSelectedDVR.Password = frmLogin.Password;
                            }
                            else
                            {
                                // bCancelled is true only for DialogResult.Cancel. Other non-OK
                                // results abort the same way but leave it false.
                                bCancelled = dialogResult == DialogResult.Cancel;
                                Program.CurrentSelectedDVR.UseAlias = autoLogin;
                                result = LoginResult.eLoginGeneralFail;
                                bLoginAborted = true;
                                break;
                            }
                            frmLogin.Close();
                        }
                    }
                    else
                    {
                        Program.CurrentSelectedDVR.UseAlias = autoLogin;
                    }
                    //login routine down here
                    ATLPARSERLib.Parser parser = new ATLPARSERLib.ParserClass();
                    // Only VIGILServer-type entries go through the socket login. For other types,
                    // result keeps its earlier value, which is eLoginSuccess on the first pass.
                    if (Program.CurrentSelectedDVR.Type == ServerType.VIGILServer)
                    {
                        // The connect-alias lookup runs only when the server uses it and the
                        // client is not the main interface.
                        if (Program.CurrentSelectedDVR.UseVigilConnect && !((bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface))
                        {
                            // bNoFailOver is true only when no remote server address is known and
                            // errors are to be shown.
                            bool bNoFailOver = Program.CurrentSelectedDVR.RemoteServer.Length == 0 & bShowError;
                            // If the lookup fails, the out flags are checked in turn: cancelled,
                            // bStreamAlarms false, bLimitDvrPermissionsAccess false, no remote
                            // address. Each of these aborts. Only when all pass does it warn and
                            // go on to connect to the existing RemoteServer.
                            if (!CVigilConnect.GetVigilConnectInformationEx(Program.CurrentSelectedDVR.VigilConnectAlias, true, out bool bStreamAlarms, out isDVRAnyTime, out bool bStreamLogCodeInformation, out bool bLimitDvrPermissionsAccess, out bCancelled, Program.CurrentSelectedDVR.UserName, Program.CurrentSelectedDVR, bNoFailOver, sock))
                            {
                                if (bCancelled)
                                {
                                    result = LoginResult.eLoginGeneralFail;
                                    bLoginAborted = true;
                                    break;
                                }
                                if (!bStreamAlarms)
                                {
                                    string message = ((string)Languages.GetLanString("IDS_RELAY_SERVER_CONNECT_REGISTRATION_ERROR")).Replace("[XXX]", Program.CurrentSelectedDVR.VigilConnectAlias).Replace("[YYY]", Program.CurrentSelectedDVR.SerialNumber);
                                    VigilMessageBox.Show(this, message, COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    result = LoginResult.eLoginGeneralFail;
                                    bLoginAborted = true;
                                    break;
                                }
                                if (!bLimitDvrPermissionsAccess)
                                {
                                    if (bShowError && !bNoFailOver)
                                    {
                                        VigilMessageBox.Show(this, Languages.GetLanString("IDS_NO_INFO_ON_VIGIL_CONNECT"), COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    result = LoginResult.eLoginGeneralFail;
                                    bLoginAborted = true;
                                    break;
                                }
                                if (Program.CurrentSelectedDVR.RemoteServer.Length == 0)
                                {
                                    result = LoginResult.eLoginGeneralFail;
                                    bLoginAborted = true;
                                    break;
                                }
                                if (bShowError)
                                {
                                    VigilMessageBox.Show(this, Languages.GetLanString("IDS_VIGIL_CONNECT_FAILED"), COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                            else if (!LocalServices.VCM.UsingVCMSettings)
                            {
                                // After a successful lookup, the server list is saved, unless VCM
                                // settings are in use.
                                LocalServices.DvrServers.SaveSettings("", null, null, null, "", "");
                            }
                        }
                        // Encryption follows the server's setting, and the user name and password
                        // are added into the composite request.
                        CRequest loginRequest = Program.CurrentSelectedDVR.GetLoginRequest();
                        loginRequest.EncryptData = Program.CurrentSelectedDVR.UseEncryption;
                        LoginRequest.ComposeCompositeLoginRequestTo(loginRequest, Program.CurrentSelectedDVR.UserName, Program.CurrentSelectedDVR.Password);
                        // A socket from the caller is reused. Either way, its timeout and progress
                        // settings are overwritten here.
                        if (sock == null)
                        {
                            sock = new IPSocketClass();
                        }
                        sock.Timeout = Program.ServerConnectionTimeoutSeconds;
                        sock.ShowProgressWnd = true;
                        sock.STStyleProgress = VigilThemeManager.CurrentTheme != VigilTheme.Light;
                        _myLogger.InfoFormat("VIGIL Server Login Connect Socket, Connection Info: - Remote Server:{0}, Port: {1}, Vigil Connect Permission: {2}, Use Vigil Connect: {3}", new object[4]
                        {
                    Program.CurrentSelectedDVR.RemoteServer,
                    Program.CurrentSelectedDVR.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort),
                    isDVRAnyTime.ToString(),
                    Program.CurrentSelectedDVR.UseVigilConnect.ToString()
                        });
                        socketErrorCode = NetworkHelper.ConnectSocket(sock, parser, Program.CurrentSelectedDVR, loginRequest, CClientServer.EnumIPPortIndex.eDataPort, !sock.SilentProgress, bShowError, false, null, true, false, isDVRAnyTime, Program.CurrentSelectedDVR.UserName, Program.CurrentSelectedDVR.UseVigilConnect);
                        // Any nonzero socket error counts as a general failure. The code is also
                        // returned to the caller through socketErrorCode.
                        result = ((socketErrorCode == 0) ? LoginResult.eLoginSuccess : LoginResult.eLoginGeneralFail);
                        bCancelled = sock.Cancelled;
                        // A Result of "Invalid" shows the locked-user message, but only when
                        // bShowError is set.
                        if (parser.Field("Result") == "Invalid" & bShowError)
                        {
                            VigilMessageBox.Show(this, Languages.GetLanString("IDS_USER_LOCKED"), COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    // A failed connect ends the loop without a retry. The server is logged off
                    // unless it is both already logged on and the attempt was cancelled, so
                    // cancelling keeps an existing session.
                    if (result != LoginResult.eLoginSuccess)
                    {
                        if (!(Program.CurrentSelectedDVR.LoggedOn & bCancelled))
                        {
                            Program.CurrentSelectedDVR.Logoff(false, true, sock == null || !sock.SilentProgress);
                        }
                        bLoginAborted = true;
                        break;
                    }
                    if (Program.CurrentSelectedDVR.Type == ServerType.VIGILServer)
                    {
                        // ProcessLogon reads the login reply and decides the final result. Manual
                        // and connect-as calls are passed as one flag.
                        result = ProcessLogon(parser, bEnsureVisible, (bManualLogon || bConnectAs), bShowError);
                    }
                    else
                    #region VIGIL Standalone
                    {
                        // Other server types get no network login here. The server is marked
                        // logged on and online with the stored credentials, its servers section in
                        // the side tree is expanded, and the tree and UI are reset.
                        LocalServices.ServersUi.UpdateIcons();
                        LocalServices.SearchUi.RefreshServerList();
                        Node node = Sites.GetServerGroup(Program.CurrentSelectedDVR.ServerGroupKey).Children.SingleOrDefault((Node c) => c is ServersSection);
                        if (node != null)
                        {
                            node.IsExpanded = true;
                        }
                        Program.CurrentSelectedDVR.LoggedOnUser = new Vigil.Core.User
                        {
                            UserName = Program.CurrentSelectedDVR.UserName,
                            ClearTextPassword = Program.CurrentSelectedDVR.Password
                        };
                        Program.CurrentSelectedDVR.LoggedOn = true;
                        Program.CurrentSelectedDVR.Online = true;
                        ClearServerTree(Program.CurrentSelectedDVR);
                        LocalServices.ServersUi.ResetUI();
                    }
                    #endregion

                    // Success and any failure code other than eLoginGeneralFail end the loop.
                    if (result != LoginResult.eLoginGeneralFail)
                    {
                        break;
                    }
                    // With logoffOnFail, the session is logged off and the loop ends.
                    // bLoginAborted stays false, so the alarm and view setup below still runs, but
                    // the success-only steps are skipped.
                    loginFailed = true;
                    if (logoffOnFail)
                    {
                        Program.CurrentSelectedDVR.Logoff(false, showBusyStatus: true);
                        break;
                    }
                    // Forces a fresh prompt on the next pass: temporary login, no reuse of the
                    // last credentials, and manual logon so the give-up check above does not
                    // apply.
                    bTemporaryLogin = true;
                    bUseLastTempLoginCredentials = false;
                    bManualLogon = true;
                }
                // Runs when the loop ended without an abort: on success, on a non-general failure
                // from ProcessLogon, or after a logoffOnFail logoff.
                if (!bLoginAborted)
                {
                    if (result == LoginResult.eLoginSuccess)
                    {
                        // Cleared because an earlier pass may have set it before this retry
                        // succeeded.
                        loginFailed = false;
                        // Keeps the successful credentials as the shared VCM login that the
                        // auto-login step uses on later calls.
                        if (LocalServices.VCM.UsingVCMSettings && (bool)SettingsManager.GetSettingInstance<StartupSettings>().RememberVCMSiteLogin)
                        {
                            CGlobals.DvrUserNameForVcmLogin = Program.CurrentSelectedDVR.UserName;
                            CGlobals.DvrPasswordForVcmLogin = Program.CurrentSelectedDVR.Password;
                        }
                    }
                    LocalServices.AlarmsModule.AddAlarmPullModeServer(Program.CurrentSelectedDVR.SerialNumber, Program.CurrentSelectedDVR.UseVigilConnect);
                    // Init garbenia and update alarms UI must be here, after all alarms permissions are ready.
                    if ((bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
                    {
                        LocalServices.Garbenia.Initialize(this);
                        // Display-all takes precedence over a saved view. Live feeds are killed
                        // before either one is loaded.
                        if ((bool)SettingsManager.GetSettingInstance<MainInterfaceSettings>().ClientMainUIDisplayAll)
                        {
                            LocalServices.LiveProvider.KillAllFeeds(null,false);
                            DisplayAll(Program.CurrentSelectedDVR, -1);
                        }
                        else if (!string.IsNullOrEmpty((string)SettingsManager.GetSettingInstance<MainInterfaceSettings>().SavedViewOnLogon))
                        {
                            LocalServices.LiveProvider.KillAllFeeds(null,false);
                            LoadSavedView((string)SettingsManager.GetSettingInstance<MainInterfaceSettings>().SavedViewOnLogon);
                        }
                    }
                    // Outside VCM settings, a review station is saved together with its GUID and
                    // the credentials it just used.
                    if (Program.CurrentSelectedDVR.IsReviewStation && !LocalServices.VCM.UsingVCMSettings)
                    {
                        LocalServices.DvrServers.SaveSettings("", Program.CurrentSelectedDVR.GUID, Program.CurrentSelectedDVR.UserName, Program.CurrentSelectedDVR.Password, "", "");
                    }
                    if (bRestoreVirtualInputs)
                    {
                        LocalServices.VirtualSwitchModule.RestoreInputState();
                    }
                }
            }
            catch (Exception)
            {
                // Any exception becomes eLoginFailOther. The out values keep whatever they held
                // when it was thrown.
                result = LoginResult.eLoginFailOther;
            }
            finally
            {
                // Runs on every exit from the try, including breaks and exceptions. It refreshes
                // the alarms view, re-enables the site tree and updates main-interface
                // permissions.
                LocalServices.AlarmsModule.UpdateSettings2AlarmsView();
                Sites.IsEnabled = true;
                UpdateClientAsMainInterfacePermissions();
                if (Program.CurrentSelectedDVR != null)
                {
                    // The saved display name is empty unless the server is logged on and has a
                    // LoggedOnUser.
                    var logOnDisplayName = Program.CurrentSelectedDVR.LoggedOn
                                        ? Program.CurrentSelectedDVR.LoggedOnUser == null
                                            ? string.Empty
                                            : Program.CurrentSelectedDVR.LoggedOnUser.UserName
                                        : string.Empty;
                    SaveLoginUserNameForClientAsMainInterface(logOnDisplayName);
                }
            }
            if (result == LoginResult.eLoginSuccess)
            {
                // Door cameras are updated only after a successful login.
                UpdateDoorCameras();
            }
            // The re-entrancy flag is cleared only here, after the finally block and the
            // door-camera update.
            _isDoLoggingOn = false;
            return result;
        }

        /// <summary>
        /// Discards the out values, passes no socket, turns connect-as off and always restores
        /// virtual inputs.
        /// </summary>
        public LoginResult DoLogin(string dvrGUID, bool bTemporaryLogin = false, bool bUseLastTempLoginCredentials = false, bool bEnsureVisible = true, bool bShowError = true, bool bManualLogon = false, bool logoffOnFail = false)
        {
            return DoLogin(dvrGUID, bTemporaryLogin, bUseLastTempLoginCredentials, bEnsureVisible, bShowError, out bool bCancelled, out bool loginFailed, out int socketErrorCode, null, false, bManualLogon, true, logoffOnFail);
        }

        /// <summary>
        /// Returns 0 when the server collection is null. Otherwise it counts the servers that are
        /// logged on.
        /// </summary>
        private int GetLoggedOnServerCount()
        {
            if (LocalServices.DvrServers == null)
            {
                return 0;
            }
            return LocalServices.DvrServers.Where((CServer s) => s.LoggedOn).Count();
        }

        /// <summary>
        /// Returns null unless the selected tree node is a Dvr. The server is found by the GUID
        /// stored in the node's data.
        /// </summary>
        private CServer? GetSrvFromSelectedNod()
        {
            CServer signatureServer = null;
            if (Sites.SelectedNode is Dvr)
            {
                signatureServer = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(Sites.SelectedNode.Data)];
            }
            return signatureServer;
        }

    }
}
