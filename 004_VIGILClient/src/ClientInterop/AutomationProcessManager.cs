using System.Collections.Generic;
using Vigil.Log;
using Vigil.Patterns.Command;

namespace VIGILClient.ClientInterop;

/// <summary>
/// Provides management for automation requests.
/// </summary>
internal static class AutomationProcessManager
{
    #region Constructors, Destructor
    /// <summary>
    /// Initializes the <see cref="AutomationProcessManager"/> class.
    /// </summary>
    static AutomationProcessManager()
    {
        _logger = LogService.GetLogger();

        // A request runs only after login succeeds and the main UI is initialized. Until then the
        // handler stays pending.
        CanHandleAutomationRequest = false;
        AutomationRequestHandler = null;
        MainUiInitialized = false;
    }

    #endregion Constructors, Destructor

    #region Internal Methods

    /// <summary>
    /// Handles the automation request.
    /// </summary>
    /// <param name="handler">The handler.</param>
    public static void HandleAutomationRequest(ICommand handler)
    {
        SetAutomationRequestHandler(handler);

        ProccessAutomationRequest();
    }

    /// <summary>
    /// Executes the delayed request.
    /// </summary>
    public static void ExecuteDelayedRequest()
    {
        ProccessAutomationRequest();
    }

    #endregion Internal Methods

    #region Private Methods

    /// <summary>
    /// Proccesses the automation request.
    /// </summary>
    private static void ProccessAutomationRequest()
    {
        _logger.DebugFormat("CanHandleAutomationRequest: {0}, Program.IsAppShuttingDown: {1}, MainUiInitialized: {2}", CanHandleAutomationRequest, Program.IsAppShuttingDown, MainUiInitialized);

        // Returning here keeps AutomationRequestHandler, so ExecuteDelayedRequest can run it later
        // once every condition holds.
        if (!CanHandleAutomationRequest || Program.IsAppShuttingDown || !MainUiInitialized)
        {
            return;
        }

        if (AutomationRequestHandler is not null)
        {
            AutomationRequestHandler.Run();
        }

        // The handler is cleared only after an attempt that got past the guard, so each handler
        // runs at most once.
        AutomationRequestHandler = null;
    }

    /// <summary>
    /// Sets the automation request handler.
    /// </summary>
    /// <param name="handler">The handler.</param>
    private static void SetAutomationRequestHandler(ICommand handler)
    {
        // A newer request replaces a pending one that has not run. It is stored before the UI and
        // login steps, so it survives a failed login.
        AutomationRequestHandler = handler;

        //Check if any modal forms are open since the AutomationRequestHandler (CAutomation.HandleAutomationRequest) calls a method that
        //checks 'Application.OpenForms' to determine if a modal form is already open.  
        //The 'HandleAutomationRequest' sometimes gets called while a Modal form under the Program.MainForm is still open.  This causes the
        //'Application.OpenForms' to not be set (since it is already called on thread's stack), thus the 'Search' will fail to 
        //open it's custom Modal window thus locking up the program.
        //To fix the issue call 'Application.OpenForms' to bring forward any currently open modal forms before executing the 
        //'AutomationRequestHandler'.  This ensures that the 'Application.OpenForms' will be properly updated allowing new
        //Modal forms to be opened on top of the current open Modal form.
        bool modalFormsOpen = false;
        foreach (System.Windows.Forms.Form openedForm in System.Windows.Forms.Application.OpenForms)
        {
            if (openedForm.Modal)
            {
                modalFormsOpen = true;
                openedForm.Activate();
                break;
            }
        }

        if (!modalFormsOpen)
        {
            Program.MainForm.Activate();
        }

        // Before the main UI is initialized, no login is attempted and the request stays pending.
        if (MainUiInitialized)
        {
            VIGILClient.ClientSettings.StartupSettings startupSettings = VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.StartupSettings>();

            // CanHandleAutomationRequest is set true in this method only when an auto-logon
            // account is found. Otherwise it keeps its current value.
            if (VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.StartupSettings>().LoginAppFirst.Value == true) //Need to check that user is logged in
            {
                if (startupSettings.AutoLogonEnabled.Value == true) //Automatically log in the correct user
                {
                    // This is cleared first, so the null check below detects that no auto-logon
                    // account was found.
                    Program.LoggedOnUser = null;

                    // The first account marked for auto logon wins. Any later ones are ignored.
                    foreach (KeyValuePair<string, VIGILCom.VigilCommon.CLogin> item in VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.LoginAccountsHistory>().LoginAccounts.VolatileValue)
                    {
                        VIGILCom.VigilCommon.CLogin loginInfo = item.Value;

                        if (loginInfo.IsAutoLogonUser == true)
                        {
                            Program.LoggedOnUser = loginInfo;

                            Program.MainForm.LoadSettings();
                            Program.MainForm.LoadServerListSettings(false); //This will also populate the login cameras list
                            Program.MainForm.LoadCamerasPanelSettings();
                            Program.MainForm.UpdateToolbarsAndMenus();

                            CanHandleAutomationRequest = true;

                            break;
                        }
                    }
                }

                // This is also reached when auto logon is disabled. In that case LoggedOnUser was
                // not cleared, so a user who is already logged on is not asked again.
                if (Program.LoggedOnUser == null) //Account doesn't exist or containing login info is corrupt.  Force user to log in.
                {
                    Program.MainForm.Logon();
                }
            }
        }
    }

    #endregion Private Methods

    #region Private Properties

    /// <summary>
    /// Gets or sets the automation request handler.
    /// </summary>
    /// <value>
    /// The automation request handler.
    /// </value>
    private static ICommand AutomationRequestHandler { get; set; }

    #endregion Private Properties

    #region Internal Properties

    /// <summary>
    /// Gets or sets a value indicating whether [can handle automation request].
    /// </summary>
    /// <value><c>true</c> if [can handle automation request]; otherwise, <c>false</c>.</value>
    public static bool CanHandleAutomationRequest { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether [main UI initialized].
    /// </summary>
    /// <value><c>true</c> if [main UI initialized]; otherwise, <c>false</c>.</value>
    public static bool MainUiInitialized { get; set; }

    #endregion Internal Properties

    #region Private Fields

    /// <summary>
    /// The logger.
    /// </summary>
    private static readonly ILogger _logger;

    #endregion Private Fields
} //end: class AutomationProcessManager
