/*
 * Opens a server's settings in one of two ways. For simulated DVRs, a background task opens the
 * camera's web page in an Internet Explorer window. For any other server, an external settings
 * program starts with the connection details on its command line. Open Explorer windows are kept
 * in a static map keyed by node data, so opening the same node again brings its window to the
 * front. The close methods shut those windows and release their COM objects.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using SHDocVw;
using Vigil.Core;
using Vigil.Dvr.Server;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Log;
using Vigil.PInvoke;
using Vigil.Utils;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom;
using Task = System.Threading.Tasks.Task;

namespace VIGILClient.ServerSettings;

public static class ServerSettingsHelper
{
    private static readonly ILogger _logger = LogService.GetLogger();
    private static readonly Dictionary<string, InternetExplorer> settingsExplorers = new();

    /// <summary>
    /// Reads the program path from the 64-bit registry view, using an install path as the default,
    /// and returns "" when no file exists there, which LaunchVSMU treats as not found.
    /// </summary>
    private static string VSMUExeLocation
    {
        get
        {
            const string defaultExePath = @"C:\Program Files\VIGIL\Server\VSMU\VigilServer.Settings.UI.exe";

            var exePath = CRegistry.ReadRegKey64(RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "VSMUExe", defaultExePath);

            if (!File.Exists(exePath))
                return "";
            return exePath;
        }
    }

    public static void OpenServerSettings(CServer srv, string nodeData)
    {
        if (srv.IsSimulatedDvr)
        {
            OpenUdpCameraSettings(srv, nodeData);
            return;
        }

        // The settings program is pointed at the server's data port.
        var port = srv.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort);

        LaunchVSMU(srv.RemoteServer, port, srv.UserName, srv.Password);
    }

    private static void LaunchVSMU(string ip, int port, string username, string password)
    {
        var exePath = VSMUExeLocation;
        if (string.IsNullOrEmpty(exePath))
        {
            _logger.Error("Server settings program not found");
            return;
        }

        // Ends any running settings program by process name before a new one is started.
        ProcessKiller.KillProcess("VigilServer.Settings.UI");

        var crypto = new ATLSECURELib.VigilCrypto();

        // The password goes onto the command line only in encrypted form.
        var encryptedPassword = crypto.EncryptUsingPassword("", password);

        // UseShellExecute must be false for the EnvironmentVariables change below to reach the
        // child process.
        var psi = new ProcessStartInfo(exePath)
        {
            UseShellExecute = false
        };
        // .NET Framework has no ArgumentList: the arguments are quoted into one line.
        var arguments = new List<string>();
        arguments.Add("--ip");
        arguments.Add(ip ?? "");
        arguments.Add("--port");
        arguments.Add(port.ToString());
        arguments.Add("--username");
        arguments.Add(username ?? "");
        arguments.Add("--encryptedpassword");
        arguments.Add(encryptedPassword ?? "");
        psi.Arguments = string.Join(" ", arguments.Select(a => "\"" + a.Replace("\"", "\\\"") + "\""));

        // Keeps this process's compatibility-layer setting from passing to the child.
        psi.EnvironmentVariables.Remove("__COMPAT_LAYER");

        Process.Start(psi);
    }

    private static void OpenUdpCameraSettings(CServer srv, string nodeData)
    {
        // Runs on a thread-pool task, so each UI change (the busy animation) is posted to the main
        // form with BeginInvoke.
        Task.Factory.StartNew(() =>
        {
            Program.MainForm.BeginInvoke(new Action(() => { LocalServices.BusyAnimation.Show(Program.MainForm, false); }));

            string address;
            if (srv.UsingRelay)
            {
                address = $"{srv.SerialNumber}.belbeteccam.com";
            }
            else
            {
                if (NetworkHelper.IsTcpPortAvailabile(srv.RemoteServer, srv.UdpHttpNativePort)) // camera native http port
                {
                    address = $"{srv.RemoteServer}:{srv.UdpHttpNativePort}";
                }
                else
                {
                    address = $"{srv.SerialNumber}.belbeteccam.com";
                }
            }

            // Typed as object because Navigate2 takes its URL by ref object. The username and the
            // encrypted password travel as query parameters.
            object url = $"http://{address}?username={srv.UserName}&password={SecurityHelper.RC4Encrypt("<RC4_KEY>", srv.Password)}";

            Program.MainForm.BeginInvoke(new Action(() => { LocalServices.BusyAnimation.Hide(); }));

            //try to search for matched IE windows and bring it to front, otherwise, create a brand new
            if (!string.IsNullOrEmpty(nodeData) && settingsExplorers.ContainsKey(nodeData))
            {
                // If reading the tracked window's HWND or bringing it forward fails, its COM
                // object is released and a newly opened window is stored under the same key.
                try
                {
                    _logger.Info("SetForegroundWindow");
                    Win32.SetForegroundWindow(new IntPtr(settingsExplorers[nodeData].HWND));
                }
                catch (Exception ex)
                {
                    _logger.Error(ex.Message);
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(settingsExplorers[nodeData]);
                    settingsExplorers[nodeData] = null;
                    settingsExplorers[nodeData] = OpenUrlInInternetExplorer(url);
                }
            }
            else
            {
                // Only a window that was created is recorded, so after a failed open the next call
                // tries again.
                var ie = OpenUrlInInternetExplorer(url);
                if (ie != null)
                    settingsExplorers.Add(nodeData, ie);
            }
        });
    }

    /// <summary>
    /// Returns the Explorer object, or null if it failed before becoming visible. In that case the
    /// URL is handed to the default browser instead, and that browser is not tracked.
    /// </summary>
    private static InternetExplorer OpenUrlInInternetExplorer(object url)
    {
        InternetExplorer ie = null;
        try
        {
            try
            {
                // Creates the COM object registered under this class ID and casts it to
                // InternetExplorer.
                var type = Type.GetTypeFromCLSID(new Guid("0002DF01-0000-0000-C000-000000000046"));
                var browser = (InternetExplorer) Activator.CreateInstance(type);


                // Hides the toolbar, status bar and menu bar and gives the window a fixed size.
                browser.ToolBar = 0;
                browser.StatusBar = false;
                browser.MenuBar = false;

                browser.Width = 922;
                browser.Height = 582;


                browser.Visible = true;
                // Assigned only after the window is visible, so a later failure still returns the
                // window.
                ie = browser;
                // Navigate2 takes every argument by ref, and Type.Missing leaves the flags, target
                // frame, post data and headers unset.
                object emptyObject = Type.Missing;
                var emptyRef = Type.Missing;
                object emptyRef1 = Type.Missing;
                object emptyRef2 = Type.Missing;
                object emptyRef3 = Type.Missing;
                ie.Navigate2(ref url, ref emptyObject, ref emptyRef, ref emptyRef3, ref emptyRef2);


                Win32.SetForegroundWindow(new IntPtr(ie.HWND));
            }
            catch
            {
                _logger.Error("new InternetExplorer");
                try
                {
                    Process.Start(new ProcessStartInfo(url.ToString()) { UseShellExecute = true });
                }
                catch (Exception ex)
                {
                    _logger.Error(ex.Message);
                    VigilMessageBox.Show("The system cannot find the default browser.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        catch
        {
            Program.MainForm.BeginInvoke(new Action(() =>
            {
                VigilMessageBox.Show(Program.MainForm, Languages.GetLanString("IDS_SHUTDOWN_SCHEDULED"), Languages.GetLanString("IDS_WARNING"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }));
        }

        return ie;
    }

    /// <summary>
    /// Closes the matching window but leaves its entry in the map.
    /// </summary>
    public static void CloseUdpCameraSettingsWindow(string key)
    {
        foreach (var pair in settingsExplorers)
            if (pair.Key == key)
                CloseInternetExplorer(pair.Value);
    }

    public static void CloseAllUdpCameraSettingsWindows()
    {
        foreach (var ie in settingsExplorers.Values) CloseInternetExplorer(ie);
    }

    /// <summary>
    /// Sends the window a system close command, the same as clicking its close box. The finally
    /// block then releases the COM reference whether or not the send worked. Errors are swallowed
    /// so one dead window does not stop the others from closing.
    /// </summary>
    private static void CloseInternetExplorer(InternetExplorer ie)
    {
        try
        {
            Win32.SendMessage(new IntPtr(ie.HWND), Win32.WM_SYSCOMMAND, new IntPtr(Win32.SC_CLOSE), IntPtr.Zero);
        }
        catch (Exception)
        {
        }
        finally
        {
            try
            {
                if (ie != null)
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(ie);
            }
            catch
            {
            }
        }
    }
}
