/*
 * Talks to a server at the loopback address on a data port read from the registry, and manages the
 * saved auto-logon user and password. SendLocalServerRequest sends a request and returns the
 * parsed reply; CheckLocalServerLogin uses it to check a user and password.
 * CheckLocalServerAutoLogon reads and decrypts the pair that SaveLocalServerAutoLogon encrypts and
 * writes to an INI-style file under the client's local app-data folder. GetLocalServer finds this
 * machine's DVR entry by the GUID stored in the registry.
 */
using ATLPARSERLib;
using ATLREQUESTLib;
using Microsoft.Win32;
using System.Windows.Forms;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using Vigil.Core;
using Vigil.Settings;
using Vigil.Theme;
using Vigil.Utils;

namespace VIGILClient.VIGILCom.VigilCommon
{
	internal static class modLocalServer
	{
		internal static Parser SendLocalServerRequest(CRequest oRequest)
		{
            Parser oParser;

			// When the registry has no value, the default is the base IP port plus the data-port
			// offset; a value that fails to convert gives 0.
			int nDataPort = NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(RegistryHive.LocalMachine, VigilRegistry.REGPATH_VIGIL_IPPORTS, "Data", ((int)(CClientServer.IPPortOffset(CClientServer.EnumIPPortIndex.eDataPort) + CClientServer.IP_PORT)).ToString()), 0);

			oParser = new ATLPARSERLib.Parser();

            ATLSOCKETLib.IPSocket oPort = new ATLSOCKETLib.IPSocket() {
                ShowProgressWnd = true,
                STStyleProgress = (VigilThemeManager.CurrentTheme == VigilTheme.Dark)
            };

            // The reply is parsed into oParser, which the caller reads fields from.
            NetworkHelper.ConnectSocket(oPort, oParser, "", "127.0.0.1", oRequest.DataEx(), nDataPort, false);

            return oParser;
		}

        internal static bool CheckLocalServerAutoLogon(out string sUser, out string sPassword)
        {
            bool bResult = false;

            string sFile = VigilClientDataPath.VigilClientLocalAppDataPath + "\\AutoLogon.dat";
            sUser = string.Empty;
            sPassword = string.Empty;

            if (System.IO.File.Exists(sFile)) {
                sUser = IniFileAccessor.GetIniString(sFile, "AutoLogon", "User", "");

                // Any non-empty user gives true, even when no password is stored; the password is
                // only decrypted when present.
                if (sUser.Length > 0) {
                    bResult = true;
                    sPassword = IniFileAccessor.GetIniString(sFile, "AutoLogon", "Password", "");

                    if (!string.IsNullOrEmpty(sPassword)) {
                        sPassword = SecurityHelper.DecryptPassword(sPassword);
                    }
                }
            }

            return bResult;
        }

        internal static bool CheckLocalServerLogin(string sUser, string sPassword)
        {
            CRequest oRequest = new CRequest();

            oRequest.ServerCommand = eCommand.eAutoLoginAuth;
            oRequest.AddParam("UserName", sUser);
            oRequest.AddParam("Password", sPassword);

            // A missing or unparsable logged_on field yields false.
            return NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(SendLocalServerRequest(oRequest).Field("logged_on", ""), false);
        }

        internal static bool SaveLocalServerAutoLogon(string sUser, string sPassword)
        {
            bool bResult = false;

            string sFile = VigilClientDataPath.VigilClientLocalAppDataPath + "\\AutoLogon.dat";

            // An empty user clears auto-logon by deleting the file. File.Delete does not throw for
            // a missing file, so that case also returns true; other failures return false.
            if (sUser.Length == 0) {
                try {
                    System.IO.File.Delete(sFile);
                    bResult = true;
                }
                catch {
                }
            }
            else {
                // The && short-circuits, so the password is not written if writing the user fails.
                bResult = IniFileAccessor.SetIniString(sFile, "AutoLogon", "User", sUser) && IniFileAccessor.SetIniString(sFile, "AutoLogon", "Password", SecurityHelper.EncryptPassword(sPassword));
            }

            return bResult;
        }

        internal static CServer GetLocalServer()
        {
            CServer result = null;

            if (LocalServices.DvrServers != null)
            {
                result = LocalServices.DvrServers.GetServerByRemoteGUID(CRegistry.ReadRegKey(RegistryHive.LocalMachine, VigilRegistry.REGPATH_VIGIL_DVR_TOPLEVEL, VigilRegistry.DVRGUID), false);
            }

            // When the server list is not loaded or the GUID is not found, a new VigilServer is
            // returned, so callers never get null.
            if (result == null) {
                result = new VigilServer();
            }

            return result;
        }

    }
}
