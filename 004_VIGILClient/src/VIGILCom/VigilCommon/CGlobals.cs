#nullable disable
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TelreRex;
using VIGILClient;
using VIGILClient.ClientSettings;
using VIGILClient.MainUI;
using VIGILClient.Playback;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using Vigil.Core;
using Vigil.General;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.PInvoke;
using Vigil.Settings;
using Vigil.Theme;
using Vigil.Utils;
using ATLREQUESTLib;
using ATLPARSERLib;
using ATLLIVEFEEDCLIENTLib;
using ATLSOCKETLib;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.VIGILCom.VigilCommon
{
    // "Globals" (or more appropriately "static stuff") ...
    public static class CGlobals
    {
        private static readonly Vigil.Log.ILogger _logger = Vigil.Log.LogService.GetLogger();
        public static string ClientGUID = string.Empty;
        internal static CPlaybackPOSReceiptManager PlaybackPOSReceiptManager = null;

        // default Live frame rate
        public static ePlaySpeed DEFAULT_LIVE_FPS = ePlaySpeed.eMaximum;

        public static bool IsFullScreenPlayback;
        public static string DvrUserNameForVcmLogin;
        public static string DvrPasswordForVcmLogin;
        public static bool IsAddCameraToSync = false;
        public static bool ProcTimeDifference = false;
        public static int FirstIdx = 0;
        public static int LastIdx = 0;
        public static int TruncatedPOSRecords = 0;
        public static bool AllLiveFeedsSuspendByBtn = false;

        private const uint WM_NCDESTROY = 0x82;

        public static ListViewItem DraggedListItem { get; set; } = null;

        // this function ensures the rect argument has a top left corner and valid width/height
        public static Rectangle GetControlRect(Control control)
        {
            Rectangle rect = Rectangle.Empty;
            // A disposed control yields Rectangle.Empty instead of throwing.
            if (!control.IsDisposed)
            {
                // RectangleToScreen on an empty rectangle gives the screen position of the client
                // area's top-left corner; width and height are then taken from the control.
                rect = control.RectangleToScreen(Rectangle.Empty);
                rect.Width = control.Width;
                rect.Height = control.Height;
            }

            return rect;
        }

        // typically <T> is of DateTime or String types
        // no time zone conversions are done: date and time have to be in the current Windows locale
        internal static string FormatDateTime<T>(T date, bool isDatabaseFormat = false, bool AddMiliSeconds = false, bool showSeconds = true)
        {
            string sDateTime = string.Empty;
            try
            {
                // Directional marks are removed before parsing, since they would stop TryParse
                // from recognising the text.
                sDateTime = LanguagesHelper.StripDirectionalMarks(Convert.ToString(date));
                // If the text does not parse, the stripped input is returned unchanged. On any
                // exception the result stays as it was when the exception happened, which is the
                // empty string if the conversion itself failed.
                if (DateTime.TryParse(sDateTime, out DateTime DtFormat))
                {
                    // The text form drops milliseconds, so they are taken from the value itself.
                    if (AddMiliSeconds && date is DateTime exact)
                    {
                        DtFormat = exact;
                    }
                    // return a ISO 8601 string for SV
                    if (isDatabaseFormat)
                    {
                        // The database form is "yyyy-MM-dd HH:mm:ss" with invariant digits, so it
                        // does not depend on the user's locale.
                        sDateTime = DtFormat.ToString("yyyy-MM-dd", DateTimeFormatInfo.InvariantInfo) + " " + DtFormat.ToString(AddMiliSeconds ? "HH:mm:ss.fff" : "HH:mm:ss", DateTimeFormatInfo.InvariantInfo);
                    }
                    else if (!showSeconds)
                    {
                        sDateTime = DtFormat.ToString("g");
                    }
                    else if (AddMiliSeconds)
                    {
                        sDateTime = DtFormat.ToString("d") + " " + DtFormat.ToString(DateTimeFormatInfo.CurrentInfo.LongTimePattern.Replace("ss", "ss.fff"));
                    }
                    else
                    {
                        sDateTime = DtFormat.ToString(); // returns a localized string
                    }
                }
            }
            catch (Exception)
            {
            }

            return sDateTime;
        }

        // closes & clears a handle reference to an external process
        internal static bool KillShell(ref int hProcess)
        {
            bool bCloseHandle = false;
            if (hProcess != 0)
            {
                // -1 marks a handle value that is not a real process handle. It is cleared and
                // reported as closed without any Win32 call.
                if (hProcess != -1)
                {
                    Win32.TerminateProcess(hProcess, 0);
                    // Waiting with -1 blocks until the process has actually ended, so the handle
                    // is closed only after it has terminated.
                    Win32.WaitForSingleObject(hProcess, -1);
                    Win32.CloseHandle(hProcess);
                }

                // The caller's variable is zeroed through ref, so a second call returns false and
                // does nothing.
                hProcess = 0;
                bCloseHandle = true;
            }

            return bCloseHandle;
        }

        // Use .Net Process object to open external application.
        internal static void LaunchApplication(string sAppName, string sParameters, bool bRelativePath)
        {
            string sFullPath = sAppName;

            if (bRelativePath)
            {
                // A relative name is resolved against the executable's folder, not the current
                // working directory.
                sFullPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), sFullPath);
            }

            var psi = new ProcessStartInfo
            {
                FileName = sFullPath,
                Arguments = sParameters,
                UseShellExecute = true, // no need to deal with any errors by capturing stderr
                Verb = "Open",
                WindowStyle = ProcessWindowStyle.Normal
            };

            // But we do want to show the failure info properly.
            try
            {
                Process.Start(psi);
            }
            catch (Exception e)
            {
                // open this with a foreground message window
                VigilMessageBox.Show(e.Message, COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient));
                // A launch failure is shown to the user and not reported back to the caller.
                return;
            }
        }

        // generate a unique temporary file for internal logging
        // by defaults the file is deleted after generating its name. 
        // If we don't delete it, so a zero byte file remains, then GetTempFileName() will increment its unique names
        // evertime we call it. This can lead to inter-session confusion.
        // pass in True to not delete it.
        internal static string GetAppTempFile(bool isCreate = false)
        {
            string result = "";
            try
            {
                result = Path.GetTempFileName();
                if (!isCreate)
                {
                    // Deleting the file just created leaves only a unique name. With isCreate
                    // true, the empty file remains on disk.
                    File.Delete(result);
                }
            }
            catch
            {
            }

            // On failure the method returns an empty string after telling the user. The busy
            // animation is suppressed so the message box is not hidden behind it.
            if (string.IsNullOrEmpty(result))
            {
                LocalServices.BusyAnimation.Suppress();
                VigilMessageBox.Show(Languages.GetLanString("IDS_CLIENT_CANT_CREATE_TEMP_FILE", false), Languages.GetLanString("IDS_ERRORCAPTION", false), MessageBoxButtons.OK, MessageBoxIcon.Error);
                LocalServices.BusyAnimation.UnSuppress();
            }

            return result;
        }

        // little function to simplify just setting enabled/disabled/pressed states
        internal static void ToggleToolbarState(ToolStrip tbr, string sButtonKey, bool bEnabled, bool bPressed)
        {
            ToolStripItem btn = UIHelper.GetToolStripItem(tbr, sButtonKey);
            // The button is enabled before Checked is set and disabled only after it, so Checked
            // is always assigned while the item is enabled. The cast throws if the key names an
            // item that is not a ToolStripButton.
            if (bEnabled)
                btn.Enabled = true;
            ((ToolStripButton)btn).Checked = bEnabled && bPressed;
            if (!bEnabled)
                btn.Enabled = false;
        }

        // convert a boolean to text Yes/No
        internal static string BoolToYesNo(bool b)
        {
            return b ? Languages.GetLanString("IDS_YES", false) : Languages.GetLanString("IDS_NO", false);
        }

        // returns the application folder path with a trailing separator
        internal static string VigilFolderPath()
        {
            // DevelopmentAppPath takes precedence over AppPath. If neither is set, the
            // executable's folder is used.
            string sPath = CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "DevelopmentAppPath", "");
            if (string.IsNullOrEmpty(sPath))
                sPath = CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "AppPath", Path.GetDirectoryName(Application.ExecutablePath));
            // add trailing backslash

            if (!sPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                sPath += Path.DirectorySeparatorChar;
            }

            return sPath;
        }
  

        // used in OptionsForm lblComPorts
        internal static string[] GetCOMPorts()
        {
            List<string> ports = new List<string>();

            // get a list of physical and virtual (null-modem) ports
            foreach (var comPortName in System.IO.Ports.SerialPort.GetPortNames())
            {
                // only include physical or virtual COM ports in the list
                if ((string.Compare(comPortName.Substring(0, 3), "COM", StringComparison.OrdinalIgnoreCase) == 0) &&
                    int.TryParse(comPortName.Substring(3, comPortName.Length - 3), out int nCOMNum) &&
                    (nCOMNum != -1))
                {
                    ports.Add(comPortName);
                }
            }

            return ports.ToArray();
        }

        // indicates that a dialog window is current loaded by this application
        internal static bool IsModalFormShowing()
        {
            // Any one of these counts: a modal form, the busy animation, a standard dialog, or a
            // VB6-style window on this thread.
            return Application.OpenForms.Cast<Form>().Any(f => f.Modal) || LocalServices.BusyAnimation.Visible || SystemDialogWindowLoaded() || VB6WindowLoaded();
        }

        // get the system dialog window loaded flag
        private static bool c_bSystemDialogWindowLoaded;

        /// <summary>
        /// The flag is static and is reset before each enumeration, because the callback can only
        /// report through it. Calls from more than one thread would share it.
        /// </summary>
        public static bool SystemDialogWindowLoaded()
        {
            // set default value
            c_bSystemDialogWindowLoaded = false;

            // find window
            Win32.EnumThreadWindows(Win32.GetCurrentThreadId(), SystemDialogWindowLoadedProc, IntPtr.Zero);

            // return result
            return c_bSystemDialogWindowLoaded;
        }

        // get the VB6 window loaded flag
        // HACK: a number of confirmation dialogs in the client are implemented as VB6 style windows
        // for some reason .NET doesn't properly identify them in IsModalFormShowing and so cause problems
        // with client reboots, rule editing etc.
        private static bool c_bVB6WindowLoaded;

        public static bool VB6WindowLoaded()
        {
            // set default value
            c_bVB6WindowLoaded = false;

            // find window
            Win32.EnumThreadWindows(Win32.GetCurrentThreadId(), VB6WindowLoadedProc, IntPtr.Zero);

            // return result
            return c_bVB6WindowLoaded;
        }

        // close the system dialog window if it is currently loaded
        public static void CloseSystemDialogWindow()
        {
            // find window
            Win32.EnumThreadWindows(Win32.GetCurrentThreadId(), CloseSystemDialogWindowProc, IntPtr.Zero);
        }

        // close the VB6 window if it is currently loaded
        // HACK: a number of confirmation dialogs in the client are implemented as VB6 style windows
        // for some reason .NET doesn't properly identify them in IsModalFormShowing and so cause problems
        // with client reboots, rule editing etc.
        public static void CloseVB6Window()
        {
            // find window
            Win32.EnumThreadWindows(Win32.GetCurrentThreadId(), CloseVB6WindowProc, IntPtr.Zero);
        }

        // enumeration procedure called when the EnumThreadWindows function is called
        // sets the relevant global flags if those windows are visible
        private static bool SystemDialogWindowLoadedProc(IntPtr hWnd, IntPtr lParam)
        {
            // get the window class details
            StringBuilder sbClass = new StringBuilder(256);
            // "#32770" is the Windows class name of standard dialog boxes, such as message boxes
            // and common dialogs.
            Win32.GetClassName(hWnd, sbClass, sbClass.Capacity);

            // check if this is a system dialog window
            if (sbClass.ToString() == "#32770")
            {
                // set the global flag
                c_bSystemDialogWindowLoaded = true;

                // signal to end search
                return false;
            }

            // signal to continue search
            return true;
        }

        private static bool VB6WindowLoadedProc(IntPtr hWnd, IntPtr lParam)
        {
            // get the window class details
            StringBuilder sbClass = new StringBuilder(256);
            Win32.GetClassName(hWnd, sbClass, sbClass.Capacity);

            // check if this is a VB6 window
            if (sbClass.ToString() == "ThunderRT6FormDC")
            {
                // set the global flag
                c_bVB6WindowLoaded = true;

                // signal to end search
                return false;
            }

            // signal to continue search
            return true;
        }

        // enumeration procedure called when the EnumThreadWindows function is called
        // used to send messages if the relevant windows are visible
        private static bool CloseSystemDialogWindowProc(IntPtr hWnd, IntPtr lParam)
        {
            // get the window class details
            StringBuilder sbClass = new StringBuilder(256);
            Win32.GetClassName(hWnd, sbClass, sbClass.Capacity);

            // check if this is a system dialog window
            if (sbClass.ToString() == "#32770")
            {
                // close down the window
                Win32.SendMessage(hWnd, Win32.WM_CLOSE, (IntPtr)0, (IntPtr)0);
                System.Windows.Forms.Application.DoEvents();

                // cancel if this attempt has failed
                if (Win32.IsWindowVisible(hWnd.ToInt32()) != 0)
                {
                    Win32.SendMessage(hWnd, WM_NCDESTROY, (IntPtr)0, (IntPtr)0);
                    System.Windows.Forms.Application.DoEvents();
                }

                // signal to end search
                return false;
            }

            // signal to continue search
            return true;
        }

        private static bool CloseVB6WindowProc(IntPtr hWnd, IntPtr lParam)
        {
            // get the window class details
            StringBuilder sbClass = new StringBuilder(256);
            Win32.GetClassName(hWnd, sbClass, sbClass.Capacity);

            // check if this is the VB6 window
            if (sbClass.ToString() == "ThunderRT6FormDC")
            {
                // close down the window
                Win32.SendMessage(hWnd, Win32.WM_CLOSE, (IntPtr)0, (IntPtr)0);
                System.Windows.Forms.Application.DoEvents();

                // signal to end search
                return false;
            }

            // signal to continue search
            return true;
        }

        // entry point that is called when the client app calls the windows exit sub
        public static void ExitOs(bool bReboot)
        {
            // exit the windows operating system

            // we need to enable shutdown permissions first
            Win32.TokPriv1Luid tkp;
            IntPtr hToken = IntPtr.Zero;
            // ExitWindowsEx needs SeShutdownPrivilege to be enabled in the process token, so the
            // token is opened with adjust and query rights first.
            Win32.OpenProcessToken(Process.GetCurrentProcess().Handle, Win32.TOKEN_ADJUST_PRIVILEGES | Win32.TOKEN_QUERY, ref hToken);

            // set the privilege structure
            tkp.Count = 1;
            tkp.Luid = 0;
            tkp.Attr = Win32.SE_PRIVILEGE_ENABLED;
            Win32.LookupPrivilegeValue(null, "SeShutdownPrivilege", ref tkp.Luid);

            // get shutdown privilege for this process
            Win32.AdjustTokenPrivileges(hToken, false, ref tkp, 0, (IntPtr)0, (IntPtr)0);

            // send windows an exit command
            Win32.ExitWindowsEx((int)(bReboot ? Win32.EWX_REBOOT : Win32.EWX_SHUTDOWN) | Win32.EWX_FORCE, 0);

            // reset vars
            hToken = IntPtr.Zero;
        }

        // used in SettingsHelper to return default for nMode
        public static int ConvertRecordMode(int nMode)
        {
            // Stored modes 0 and 1 map to themselves, 3 maps to 2, and every other value,
            // including 2, maps to DEFAULT_RECORD_MODE.
            switch (nMode)
            {
                case 0:
                    {
                        nMode = 0;
                        break;
                    }

                case 1:
                    {
                        nMode = 1;
                        break;
                    }

                case 3:
                    {
                        nMode = 2;
                        break;
                    }

                default:
                    {
                        // assign pevious default
                        nMode = (int)Constants.DEFAULT_RECORD_MODE;
                        break;
                    }
            }

            return nMode;
        }

        // this function checks to see if there are multiple screens
        internal static bool IsDualHead()
        {
            return Win32.GetSystemMetrics(Win32.SM_CMONITORS) > 1;
        }

        // this procedure can be used to position a form inside another one, or onto the correct screen
        // it will usually be called onto forms (likely informational modeless such as connecting to server)
        // that are spawned from other actions.
        // bCenter: where using a dual head (or when the location is based on an existing form)
        // bCenter is often useful to be set True as it is easier to see the old location for comparison.
        internal static void ResetWindowPosition(Form f, bool bPrimary = true, MDIForm1 frmMDI = null, bool bCenter = true)
        {
            // its safe to let this procedure be called on MDI or non-MDI forms, but if its MDI its mandatory to
            // provide the instance on which the child will be set
            if (f.MdiParent != null)
            {
                if (frmMDI == null)
                {
                    return;
                }
            }

            if (CGlobals.IsDualHead())
            {
                // the logic to center in a dual head form first divides the screen width by 2
                if (f.MdiParent != null)
                {
                    // one dual head, but child of parent MDIForm
                    // and we position the location of the coming up window
                    // by considering the MDIForm screen orientation
                    if (bCenter)
                    {

                        f.Top = (frmMDI.ClientRectangle.Height - f.Height) / 2;
                        if (bPrimary)
                        {

                            // on performing the division we say the center is halfway
                            // thats different from how it looks when divided over 2 monitors, where the center is
                            // spawned over both monitors (half a mon down is the proper center)..
                            f.Left = (frmMDI.Width / 2) - (f.Width / 2);
                        }
                        else
                        {

                            // APPLICATION-SPECIFIC HACK
                            // when placing forms on the secondary monitor, we know the aspect ratio of our client is
                            // almost always 16:9 (so wider than it is taller). 
                            // therefore dividing the width in 2 puts the 'center' position too far to the left

                            f.Left = ((frmMDI.Width / 2 - f.Width) / 2) + ((frmMDI.ClientRectangle.Width - frmMDI.Width) / 2);
                        }
                    }
                    else
                    {
                        if (!bPrimary)
                        {
                            f.Left = f.Left + (frmMDI.ClientRectangle.Width - (frmMDI.Width / 2));
                        }
                    }
                }
                else
                {
                    // dual head, but non MDI child form
                    Rectangle rcScreen = bPrimary ? Screen.PrimaryScreen.Bounds : (Screen.AllScreens.FirstOrDefault(s => !s.Primary) ?? Screen.PrimaryScreen).Bounds;
                    if (bCenter)
                    {

                        f.Top = rcScreen.Top + ((rcScreen.Height - f.Height) / 2);
                        if (bPrimary)
                        {

                            // similar to above
                            f.Left = (Screen.PrimaryScreen.Bounds.Width / 2) - (f.Width / 2);
                        }
                        else
                        {

                            // The form is centred within the bounds of the secondary monitor.
                            f.Left = rcScreen.Left + ((rcScreen.Width - f.Width) / 2);
                        }
                    }
                    else
                    {
                        if (!bPrimary)
                        {
                            // Without centring, a form meant for the secondary monitor is shifted
                            // by the secondary monitor's left edge, keeping its offset.
                            f.Left = f.Left + rcScreen.Left;
                        }
                    }
                }
            }
            else
            {
                // simplest case: single head (leaves 3 calculations to center given a single head)
                if (bCenter)
                {
                    // With no MDI form given, the form is centred on the primary screen. Example:
                    // 1920x1080 and a 400x300 form gives Top 390, Left 760.
                    if (frmMDI is null)
                    {
                        f.Top = (Screen.PrimaryScreen.Bounds.Height - f.Height) / 2;
                        f.Left = (Screen.PrimaryScreen.Bounds.Width - f.Width) / 2;
                        return;
                    }

                    // relative to a MDI Client
                    if (f.MdiParent != null)
                    {
                        f.Top = (frmMDI.ClientRectangle.Height - f.Height) / 2;
                        f.Left = (frmMDI.ClientRectangle.Width - f.Width) / 2;
                        return;
                    }

                    // relative to the main application window
                    f.Top = frmMDI.Top + ((frmMDI.Height - f.Height) / 2);
                    f.Left = frmMDI.Left + ((frmMDI.Width - f.Width) / 2);
                }
            }
        }

        // log out all currently logged in servers (called on exit)
        public static void LogOffAllServers()
        {
            if (LocalServices.DvrServers is object)
            {
                foreach (CServer oServer in LocalServices.DvrServers)
                {
                    if (oServer.LoggedOn)
                    {
                        // Only servers that are logged on are logged off. A null server list is
                        // skipped.
                        oServer.Logoff(false, true, true);
                    }
                }
            }
        }

        // enables or disables the playback of audio in live cameras
        internal static void ManageLiveAudio(bool bEnable)
        {
            try
            {
                if (bEnable && IsFormLoaded(Program.MainForm))
                {
                    Program.MainForm.AudioLive(Program.MainForm.m_sLastLiveAudioKey);
                }
                else
                {
                    // An empty key switches live audio off. This is also the path when the main
                    // form is not loaded. Exceptions are swallowed.
                    Program.MainForm.AudioLive("");
                }
            }
            catch
            {
            }
        }

        // this is used by system to see if a form can be accessed by our app ( can get the reference to it). returns true if form has been displayed, or if formdled has been disposed
        internal static bool IsFormLoaded(Form frmUnknown)
        {
            bool fret = false;
            if (!(frmUnknown is null))
            {
                // A visible form counts only if it is in OpenForms. A hidden form counts as loaded
                // whenever it is not disposed, even if it was never shown.
                if (frmUnknown.Visible)
                {
                    fret = Application.OpenForms.Cast<Form>().Any(f => f == frmUnknown);
                }
                else
                {
                    fret = !frmUnknown.IsDisposed;
                }
            }

            return fret;
        }

        // determine if there is an existing window with the specified name
        internal static bool IsFormLoadedStr(string frmName)
        {
            foreach (Form f in Application.OpenForms)
            {
                // Forms without a window handle are skipped. The name match ignores case and
                // surrounding spaces.
                if (f.IsHandleCreated)
                {
                    if (string.Equals(f.Name, frmName.Trim(), StringComparison.OrdinalIgnoreCase))
                        return true;
                }
            }

            return false;
        }

        internal static void TransferSettings(bool bExporting)
        {
            // Make sure we don't ask about export site maps setting if were are importing 
            // as the default is NO and if we did ask for an import it would try to export instead.
            DialogResult result;
            // Only an export asks about site maps. An import always passes Yes, because asking on
            // import would send the answer down the export path.
            if (bExporting)
                result = VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_SITEMAPS", false), COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            else
                result = DialogResult.Yes;
            using (var oSettingsTransfer = new frmSettingsTransfer())
            {
                var bCancelled = false;
                var bSuccess = false;
                // Cancel at the question is recorded as success plus cancelled, which leads to the
                // silent return below with no message and no reload.
                if (result == DialogResult.Cancel)
                {
                    // aborted the export
                    bCancelled = true;
                    bSuccess = true;
                }
                else
                {
                    var bSiteMaps = result == DialogResult.Yes;
                    bSuccess = oSettingsTransfer.TransferWindow(bExporting, bSiteMaps, Program.MainForm);
                    bCancelled = oSettingsTransfer.Cancelled;
                }

                string sMessage;
                MessageBoxIcon icon;
                if (bSuccess)
                {
                    // successfully completed the import/export
                    if (!bCancelled)
                    {
                        // tell the user the operation completed
                        sMessage = bExporting ? "IDS_EXPORTED_CONF_OK" : "IDS_IMPORTED_CONF_OK";
                        icon = MessageBoxIcon.Information;
                    }
                    else
                    {
                        // nothing to do
                        return;
                    }
                }
                else if (bCancelled)
                {
                    // tell the user the operation didn't complete
                    sMessage = bExporting ? "IDS_EXPORTED_CONF_CANCEL" : "IDS_IMPORTED_CONF_CANCEL";
                    icon = MessageBoxIcon.Warning;
                }
                else
                {
                    // failed during the operation
                    sMessage = bExporting ? "IDS_EXPORTED_CONF_FAIL" : "IDS_IMPORTED_CONF_FAIL";
                    icon = MessageBoxIcon.Error;
                }

                if (!string.IsNullOrEmpty(sMessage))
                {
                    VigilMessageBox.Show(Languages.GetLanString(sMessage, false), COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK, icon);
                }

                // if the transfer was a success then we need to reload everything.
                if (bSuccess && !bExporting)
                {
                    SettingsManager.LoadAllSettings();
                    Program.MainForm.LoadSettings();
                    Program.MainForm.LoadServerListSettings(false);
                }
            }
        }

        // export recording:
        // writes an audit entry when exporting files to evidence.
        internal static void LogExport(CExportAudit oAuditData)
        {
            string LogPath = VigilClientDataPath.VigilClientLocalAppDataPath + @"\VigilClientExports.log";
            // Logging may be turned off
            if ((bool)SettingsManager.GetSettingInstance<PlaybackSettings>().ExportAuditEnabled == false)
            {
                return; // Exit
            }

            try
            {
                string OldText = string.Empty;
                if (File.Exists(LogPath))
                {
                    // The whole existing log is read into memory so the write below can rewrite
                    // the file from offset zero with the old text followed by the new entry. The
                    // cost grows with the size of the log.
                    using (TextReader rdr = new StreamReader(LogPath))
                    {
                        OldText = rdr.ReadToEnd();
                    }
                }

                using (var str = File.OpenWrite(LogPath))
                {
                    var sb = new StringBuilder();
                    if (!string.IsNullOrEmpty(OldText))
                    {
                        sb.Append(OldText + Environment.NewLine);
                    }

                    sb.Append(Languages.GetLanString("IDS_EXPORT_DATE", false) + ": " + DateTime.Now.ToString() + System.Environment.NewLine);   // Local
                    sb.Append(Languages.GetLanString("IDS_USER", false) + ": " + Program.LoggedOnUser.UserName + System.Environment.NewLine);

                    // Server name
                    sb.Append(Languages.GetLanString("IDS_SERVER", false) + ": " + oAuditData.Dvr + System.Environment.NewLine);

                    // Start time of exported range
                    DateTime.TryParse(oAuditData.StartDate, out DateTime dt);
                    sb.Append(Languages.GetLanString("IDS_FOOTAGE_START", false) + ": " + dt.ToString() + System.Environment.NewLine);

                    // End time of exported range
                    DateTime.TryParse(oAuditData.EndDate, out dt);
                    sb.Append(Languages.GetLanString("IDS_FOOTAGE_END", false) + ": " + dt.ToString() + System.Environment.NewLine);

                    // List of files
                    sb.Append(Languages.GetLanString("IDS_FILES", false) + ":" + Environment.NewLine);
                    foreach (var sFile in oAuditData.ExportedFileLocations)
                    {
                        sb.Append("\t" + sFile + Environment.NewLine);
                    }

                    // An 80-dash line ends each entry. The next entry is placed after the old text
                    // plus a newline, so entries stay separated.
                    sb.Append(new string('-', 80));

                    byte[] article = new UTF8Encoding(true).GetBytes(sb.ToString());
                    str.Write(article, 0, article.Length);
                    str.Flush();
                }
            }
            catch (Exception ex)
            {
                // Any I/O failure is shown to the user and otherwise swallowed, so an export goes
                // on even if its audit entry was not written.
                VigilMessageBox.Show("Failed to write " + LogPath + "." + Environment.NewLine + ex.Message, "");
            }
        }

        public static IntPtr g_mdiFormMouseHook = IntPtr.Zero;
        /// <summary>
        /// The hook procedure is kept in a static field so the delegate stays reachable for as long
        /// as unmanaged code holds the hook; a collected delegate would be called through a dead
        /// pointer.
        /// </summary>
        public static Win32.HookProc delegateMDIFormMouseProc = MDIFormMouseProc;

        public static IntPtr MDIFormMouseProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            try
            {
                // If updating the mouse position throws, the catch returns zero and CallNextHookEx
                // is not reached, so the other hooks in the chain miss this event.
                Program.MainForm.UpdateMousePosition();

                // do default behavior
                return Win32.CallNextHookEx(g_mdiFormMouseHook, nCode, wParam, lParam);
            }
            catch (Exception)
            {
            }

            return IntPtr.Zero;
        }

        public static uint GetIdleTicks()
        {
            Win32.LASTINPUTINFO oLASTINPUTINFO;       // Last User Input on system.
            uint CurrentTick = (uint) Environment.TickCount; // Time as this function is called

            oLASTINPUTINFO = new Win32.LASTINPUTINFO();
            // cbSize has to be set to the struct size before GetLastInputInfo is called, or the
            // call does not fill the struct.
            oLASTINPUTINFO.cbSize = (uint)Marshal.SizeOf(oLASTINPUTINFO);

            Win32.GetLastInputInfo(ref oLASTINPUTINFO);

            // TickCount and dwTime are both millisecond tick counts that wrap at 2^32. Unsigned
            // subtraction keeps the difference right across a wrap: current 5 and last input
            // 4294967291 gives 10.
            return CurrentTick - oLASTINPUTINFO.dwTime;
        }

        // requests the recorded index list for a camera from the server
        public static Parser GetIndexList(CSearchParameters sp, bool bAbsoluteTime = false)
        {
            var oRequest = new CRequest();
            var oFileList = new Parser();
            var oSocket = new IPSocket();
            int nPort = sp.Server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort);
            oRequest.ServerCommand = eCommand.eGetPlaybackIndexList;
            oRequest.AddParam("CameraNumber", sp.CameraNumber.ToString());
            oRequest.AddParam("StartTime", FormatDateTime<string>(sp.RequestedStartTime, true));
            oRequest.AddParam("EndTime", FormatDateTime<string>(sp.RequestedEndTime, true));
            oRequest.AddParam("Mode", sp.Mode.ToString());
            oRequest.AddParam("ConnectionTimeoutMins", Program.SearchConnectionTimeout.ToString());

            // absolute time is needed for smart playback across different time boundaries. It is used to calculate a time-delta to allow
            // cross-timezone requests.
            if (bAbsoluteTime)
                oRequest.AddParam("CurrentTime", FormatDateTime(DateTime.Now, true));
            oSocket.Timeout = Program.SearchConnectionTimeout;
            oSocket.ShowProgressWnd = true;
            oSocket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
            // Any nonzero result from ConnectSocket is treated as failure, and the caller gets
            // null instead of a parser.
            if (NetworkHelper.ConnectSocket(oSocket, oFileList, sp.Server, oRequest, nPort, true, true, false, null, true, false, true, "", false) != 0)
            {
                // no connection found so release nodes
                oFileList = null;
            }

            return oFileList;
        }

        internal static bool NotNull<T>(this T instance, string instanceName = "")
        {
            if (instance == null)
            {
                // StackTrace(1) skips this method's own frame, so the log shows where the null
                // came from.
                _logger.InfoFormat("'{0}' is null, StackTrace: \n{1}", instanceName, new StackTrace(1));
                return false;
            }

            return true;
        }

        // this list gives constants for the Basic and Advaned products
        public enum EnumAdvFeatures
        {
            eUnspecified = -1,
            eSmrtSrch = 0,
            eZoom = 1,
            eAdjustImage = 2,
            eExportRange = 3,
            eBuffering = 4,
            eAudio = 5,
            eVisualSrch = 6,
            eVPOS = 7,
            ePOSReceipt = 8
        }

        public enum EnumPriceCompareType
        {
            eCompareNone = 0,
            eGreaterOrEqual,
            eEqualTo,
            eLessOrEqual,
            eStrictlyGreater,
            eStrictlyLess,
            eBetween
        }

        // This is used during  the BRITEVAN update check on the updating the vigil application to determine the BRITEVAN has an update and with what version.
        public enum EnumBRITEVANUpdateCheckResult
        {
            eBRITEVANUpdateCheckOk = 0,
            eBRITEVANUpdateCheckNeedUpdateServer,
            eBRITEVANUpdateCheckOdlerVersion,
            eBRITEVANUpdateCheckSameVersion,
            eBRITEVANUpdateCheckAppNotInstalled,
            eBRITEVANUpdateCheckBRITEVANFileNoVersionIfo,
            eBRITEVANUpdateCheckNoSUPKey
        }
    }
}
