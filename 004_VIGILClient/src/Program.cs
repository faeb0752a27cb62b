using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Security.Permissions;
using System.Diagnostics;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.MainUI;
using System.Linq;
using Vigil.Utils;
using Vigil.ProductsInstallation;
using VIGILClient.QuickExport.TempDir;
using VIGILClient.Scrub;
using System.Windows.Media;
using System.Windows.Interop;
using Vigil.General;
using Vigil.Core;
using Vigil.Localization;
using VIGILClient.ClientSettings;
using VIGILClient.POS;
using Vigil.Theme;
using VIGILClient.Export.Remote;
using Vigil.Log;
using Vigil.Settings;
using VIGILClient.Migration;
using Vigil.PInvoke;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Patterns.Setting;

namespace VIGILClient
{
    static class Program
    {
        // the minimum width(pixels) of application 
        const int MIN_APP_WIDTH_PIXELS = 1024;
        const int MIN_APP_HEIGHT_PIXELS = 720;
        // the mutex's name of every singel instance app
        const String SINGLE_INSTANCE_MUTEX_NAME = "Local\\5350EF25-2C53-4ea4-93A2-81C70A96AD68";

        // the splash window
        public static frmSplash Splash { get; set; }

        // the main ui and the local server export window
        static frmServerLocalExport _frmServerLocalExport = null;
        static MDIForm1 _mainUI = null;

        // application version(for software update intefrace)
        public static CVersion Version { get; private set; }

        // process start parameter
        public static string ProcessStartParam { get; set; } = "";
        static readonly ILogger _myLogger = LogService.GetLogger();

        public static bool KioskModeEnabled { get; set; }

        // in seconds, the time we will wait to connect server before show the failed connection information. It includes the authentication time.
        public static int ServerConnectionTimeoutSeconds { get; set; }
        // in seconds, the time we will wait to advanced report(skdll.dll) before show the failed connection information. It includes the authentication time.
        public static int AdvancedReportingTieout { get; set; }
        // in seconds, the time we will wait to search before show the failed connection information
        public static int SearchConnectionTimeout { get; set; }

        // whether enable auto logoff
        public static bool AutoLogoffEnabled { get; set; }
        
        // in minutes, the time to auto log us off
        public static int AutoLogoffTimeoutMinutes { get; set; }

        // whether auto reloggon
        public static bool ClientMainUIAutoReloggedOn { get; set; }

        public static bool Force1Fps { get; set; }

        public static string Title 
        {
            get { return AssemblyHelper.GetTitle(System.Reflection.Assembly.GetExecutingAssembly()); } 
        }

        /// <summary>
        /// OEM Companay name added title
        /// </summary>
        public static string OEMTitleWithCompayName
        {
            get { return LanguagesHelper.LTR(COEM.GetOEMCompanyName() + " " + Languages.GetLanString("IDS_DVR_CLIENT")); }
        }

        /// <summary>
        /// get the local server export window.
        /// If _frmServerLocalExport has been disposed or isnot opened, new an instance to display it
        /// </summary>
        public static frmServerLocalExport ServerLocalExportWindow
        { 
            get
            {
                if (_frmServerLocalExport == null || _frmServerLocalExport.IsDisposed)
                {
                    _frmServerLocalExport = new frmServerLocalExport();
                }
                return _frmServerLocalExport;
            }

            set { _frmServerLocalExport = value; }
        }

        /// <summary>
        /// Copies the timeout and kiosk settings into static properties and keeps them current
        /// through Changed handlers, so readers need not reach the settings manager.
        /// </summary>
        static Program()
        {
            {
                StartupSettings startSettings = SettingsManager.GetSettingInstance<StartupSettings>();
                SearchSettings searchSettings = SettingsManager.GetSettingInstance<SearchSettings>();

                ServerConnectionTimeoutSeconds = (int)startSettings.ServerConnectionTimeoutSeconds;
                AdvancedReportingTieout = (int)startSettings.AdvanceReportingTimeout;
                startSettings.ServerConnectionTimeoutSeconds.Changed += (sender, arg) =>
                {
                    // Only the connection-timeout setting is watched; the advanced reporting
                    // timeout is refreshed only when that setting changes.
                    ServerConnectionTimeoutSeconds = (int)startSettings.ServerConnectionTimeoutSeconds;
                    AdvancedReportingTieout = (int)startSettings.AdvanceReportingTimeout;
                };
                SearchConnectionTimeout = (int)searchSettings.SearchConnectionTimeout;
                searchSettings.SearchConnectionTimeout.Changed += (sender, arg) =>
                {
                    SearchConnectionTimeout = (int)searchSettings.SearchConnectionTimeout;
                };

                KioskModeEnabled = (bool)startSettings.KioskModeEnabled;
                startSettings.KioskModeEnabled.Changed += (sender, arg) =>
                {
                    KioskModeEnabled = (bool)startSettings.KioskModeEnabled;
                };

            }

            // Built from the "major.minor(00).private(0000)" string, so the build part of the file
            // version never reaches this value.
            Version = new CVersion(VigilClientExeFileVersion.VersionStringRaw);
            _myLogger.InfoFormat("There is local dvr: {0}, Local Dvr Version: {1}", LocalVigilDvrInstallationInfo.IsVigilDvrInstalled, LocalVigilDvrInstallationInfo.Version);
        }

        [STAThread]
        public static void Main(String[] args)
        {
            // first ensure there is only one instance started
            using (Mutex singleInstanceMutext = new Mutex(false, SINGLE_INSTANCE_MUTEX_NAME))
            {

                if (args.Length>=1)
                {
                    ProcessStartParam=args[0];
                }

                // there may be software update causing the tricky situation
                if (!(bool)SettingsManager.GetSettingInstance<StartupSettings>().AllowMultiInstances)
                {
                    // A "restart" launch waits up to 10 seconds for the previous instance to
                    // release the mutex; any other launch gives up at once and hands focus to the
                    // running copy.
                    int millSecondsTimeout = ProcessStartParam == "restart" ? 10000 : 0;
                    // The mutex is created unowned, so WaitOne is what claims it; it is held until
                    // the using block disposes it when Main returns.
                    bool mutexAcquired;
                    try
                    {
                        mutexAcquired = singleInstanceMutext.WaitOne(millSecondsTimeout);
                    }
                    catch (AbandonedMutexException)
                    {
                        // the previous owner exited without releasing it; this thread now owns it
                        mutexAcquired = true;
                    }
                    if (!mutexAcquired)
                    {
                        AppInstancesDetector instancesDetector = new AppInstancesDetector();
                        instancesDetector.ActivatePreInstance(0);
                        return;
                    }
                }

                // before start clean logs of older versions
                OldLogFilesDeleter.DeleteOldVersionLogFiles();

                // By default, the Framework only supports a limited set of encodings. 
                // If you need more encodings, you can upgrade to the .NET Core version and use the CodePagesEncodingProvider. 
                // If you're upgrading to .NET Framework, you must instantiate System.Text.CodePagesEncodingProvider and register it with the Encoding.RegisterProvider method:
                Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

                // Only the primary screen is measured; for example a 1280x700 primary screen fails
                // on height alone, even if a larger secondary screen exists.
                if (Screen.PrimaryScreen.Bounds.Width < MIN_APP_WIDTH_PIXELS
                    || Screen.PrimaryScreen.Bounds.Height < MIN_APP_HEIGHT_PIXELS)
                {
                    String strMsg = Languages.GetLanString("IDS_SCREEN_RESOLUTION_WARNING").Replace("[XXX]", MIN_APP_WIDTH_PIXELS.ToString()).Replace("[YYY]", MIN_APP_HEIGHT_PIXELS.ToString());
                    MessageBox.Show(strMsg, OEMTitleWithCompayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Any exception escaping startup or the message loop is shown and logged as fatal
                // here, so Main still returns normally.
                try
                {
                    // check whether force to use software-draw mode
                    if(
                        CRegistry.ReadRegKey(
                            Microsoft.Win32.Registry.LocalMachine,
                            "Software\\ZENLELIX Tech\\Vigil Client",
                            "DisableWPFHWAcceleration",
                            "0")
                        .ToBooleanVerboseWithDefault(false)
                        ||
                        CRegistry.ReadRegKey(
                            Microsoft.Win32.Registry.CurrentUser,
                            "Software\\ZENLELIX Tech\\Vigil Client",
                            "DisableWPFHWAcceleration",
                            "0")
                            .ToBooleanVerboseWithDefault(false))
                    {
                        // Either the machine-wide or the per-user registry value is enough to
                        // switch WPF rendering to software for the whole process.
                        RenderOptions.ProcessRenderMode= RenderMode.SoftwareOnly;
                    }

                    Force1Fps = CRegistry.ReadRegKey(
                                Microsoft.Win32.Registry.CurrentUser,
                                "Software\\ZENLELIX Tech\\Vigil Client",
                                "Force1Fps",
                                "0").ToBooleanVerboseWithDefault(false);

                    VigilThemeManager.CurrentTheme = ((bool)SettingsManager.GetSettingInstance<StartupSettings>().BlackTheme)
                        ? VigilTheme.Dark
                        : VigilTheme.Light;

                    // Registered after the theme is chosen and before any form is created, so
                    // later unhandled exceptions show under the OEM title.
                    RegisterUnhandlerExecptionHandler();

                    // delete garbage temp dir in last executing
                    TempDirCleaner.DeleteGarbageTempDir();


                    // delete empty latest search results
                    PosSearchHistory.DeleteEmptyServerHistories();


                    // enable themes for client, to make flatter buttons
                    Application.EnableVisualStyles();
                    // This and EnableVisualStyles must run before the first window is created,
                    // which happens in the ProgramStartupContext constructor below.
                    Application.SetCompatibleTextRenderingDefault(false);

                    // get UI and show it
                    ProgramStartupContext programStartupContext = new ProgramStartupContext(out _mainUI);
                    // False when an update is in progress or the main window failed to show, in
                    // which case no message loop runs and the background services are not started.
                    if (programStartupContext.IsReadyToStart)
                    {

                        ScrubScavenger.Start();
                        Application.Run(programStartupContext);
                        // delete empty latest search results
                        PosSearchHistory.DeleteEmptyServerHistories();
                        ScrubDownloader.Stop();
                        ScrubScavenger.Stop();
                        CUserAudit.WaitAllThreads();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Run time exception occurred", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _myLogger.FatalFormat("Exception occured, details {0}", ex);
                }
            }
        }

        // the current logged on user to the dvr, include the basic login information and privilege
        public static CLogin LoggedOnUser { get; set; }
        // the currect connected DVR
        public static CServer CurrentSelectedDVR { get; set; }
        public static bool IsAppShuttingDown { get; set; }

        static void RegisterUnhandlerExecptionHandler()
        {
            FormAppUnhandledException.ApplicationName = OEMTitleWithCompayName;
            FormAppUnhandledException.RegisterExceptionBoxForUnhandledExceptions();
        }

        public static MDIForm1 MainForm
        {
            get { return _mainUI; }
        }
    }

    /// <summary>
    /// Builds the splash, local services and main window in its constructor; Main runs it only when
    /// IsReadyToStart ended up true.
    /// </summary>
    class ProgramStartupContext : ApplicationContext
    {
        public bool IsReadyToStart { get; private set; }
        public ProgramStartupContext(out MDIForm1 mainUI)
        {
            IsReadyToStart = false;
            mainUI = null;

            // if is in update,just quit
            if (Global.IsInUpdateProcess)
            {
                return;
            }


            // Show splash window
            SettingsMigration migrationManager=new SettingsMigration();
            // Runs before any setting is read in this constructor, so ShowSplash and the rest see
            // the migrated values.
            migrationManager.MigrateClient32To64();
            if ((bool)SettingsManager.GetSettingInstance<StartupSettings>().ShowSplash)
            {// show spash window
                Program.Splash = new frmSplash();
                Program.Splash.Show();
                // Pumps pending messages so the splash paints before the long construction work
                // below blocks the UI thread.
                Application.DoEvents();  // Yield the CPU, or we will draw before all data assign succeed
            }

            // network card detecting, cause we use a Net Card
            if (!new CRegister().IsNetCard)
            {
                // Ends the process immediately, skipping Main's shutdown steps and the mutex
                // release through the using block.
                Environment.Exit(0); 
            }


            // start local services
            LocalServices.StartBeforeMainUiCreatedServices();

            // Create UI
            mainUI = new MDIForm1();

            // set the owner window of the message boxes
            VigilMessageBox.MainWindow = mainUI;
            // The handle value is stored as a DWORD, so ToInt32 keeps only its low 32 bits.
            CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "VigilClientHandle", mainUI.Handle.ToInt32().ToString());


            //To fix issue received from Win7 OS, which prevent the 74 message to send.
            if (WindowsVersion.IsWin7OrNewer)
            {
                var cfs = new Win32.CHANGEFILTERSTRUCT();
                // Size in bytes of the CHANGEFILTERSTRUCT, which the API requires to be filled in.
                cfs.cbSize = 8;
                // Lets message 74 through the message filter even when it comes from a process at
                // a lower integrity level.
                Win32.ChangeWindowMessageFilterEx(mainUI.Handle, 74, Win32.ChangeWindowMessageFilterExAction.Allow, ref cfs);
            }

            // even if the mainUI failed to construct, we still show the window
            try
            {
                // 这句试图调整WindowState/DesktopBounds，引起Resize但不会引起SizeChanged
                mainUI.LoadPreviousWindowState();
                mainUI.Show();
                this.MainForm = mainUI;

                // Shutdown may have been requested while the window was being shown; in that case
                // startup stops here and the message loop is skipped.
                if (!Program.IsAppShuttingDown)
                {
                    LocalServices.AlarmsModule.ResetAlarmLogsFlushTimer();
                    LocalServices.StartAfterMainUiCreatedServices();
                    this.IsReadyToStart = true;
                }
            }
            catch (Exception ex)
            {
                LogService.GetLogger().FatalFormat("Failed to show the main window, details {0}", ex);
            }
        }
    }

    internal static class VigilClientExeFileVersion
    {
        private static readonly FileVersionInfo ClientExeVersion = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);

        public static string VersionString
        {
            get
            {
                string version = "{0} {1}.{2}.{3}.{4}";
                return string.Format(
                    version,
                    Languages.GetLanString("IDS_VERSION"),
                    ClientExeVersion.FileMajorPart,
                    ClientExeVersion.FileMinorPart,
                    ClientExeVersion.FileBuildPart,
                    ClientExeVersion.FilePrivatePart
                    );
            }
        }

        public static string VersionStringForDisplay
        {
            get
            {
                string version = "{0} {1}.{2}.{3}";
                return string.Format(
                    version,
                    Languages.GetLanString("IDS_VERSION"),
                    ClientExeVersion.FileMajorPart,
                    ClientExeVersion.FileMinorPart.ToString("00"),
                    ClientExeVersion.FilePrivatePart.ToString("0000")
                    );
            }  
        }

        public static string VersionStringRaw
        {
            get
            {
                return string.Format(
                    "{0}.{1}.{2}",
                    ClientExeVersion.FileMajorPart,
                    ClientExeVersion.FileMinorPart.ToString("00"),
                    ClientExeVersion.FilePrivatePart.ToString("0000")
                    );

            }
        }

        public static FileVersionInfo Version
        {
            get { return ClientExeVersion; }
        }

        /// <summary>
        /// Compares all four parts, build included, unlike the display strings above.
        /// </summary>
        public static bool IsClientVersionGreateOrEqualToLocalDvrVersion
        {
            get
            {
                if (LocalVigilDvrInstallationInfo.Version==null)
                {
                    // With no local recorder installed there is nothing to compare against, so the
                    // result counts as compatible.
                    return true;    // cannot find local dvr, always return true(compatible)
                }
                FileVersionInfo localSkylineVersionInfo = LocalVigilDvrInstallationInfo.Version;


                System.Version clientVersion = new System.Version(ClientExeVersion.FileMajorPart, ClientExeVersion.FileMinorPart, ClientExeVersion.FileBuildPart, ClientExeVersion.FilePrivatePart);
                System.Version localVersion = new System.Version(localSkylineVersionInfo.FileMajorPart, localSkylineVersionInfo.FileMinorPart, localSkylineVersionInfo.FileBuildPart, localSkylineVersionInfo.FilePrivatePart);
                return clientVersion >= localVersion;
            }
            
        }
    }


}
