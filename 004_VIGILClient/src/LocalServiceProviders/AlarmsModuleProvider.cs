/*
 * Connects an AlarmManager to a lazily created alarm list form and to the site map. Run creates
 * the manager and starts it listening, and AddAlarmPullModeServer registers pull-mode servers with
 * it. Assigning the AlarmManager property routes both of the manager's alarm events into
 * HandleAlarm. HandleAlarm checks the server's permission, adds the alarm to the form, may pop the
 * form up, and marks the alarmed cameras and inputs on the site map. Each alarm also restarts a
 * 2-second timer whose ticks save the alarm log. Destroy stops the timer, detaches the manager and
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using ATLALARMSLib;
using VIGILClient.ClientSettings;
using Vigil.Log;
using Vigil.Settings;
using Vigil.Utils.Extensions.String;
using VIGILClient.Alarms;
using Vigil.Core;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;
using AlarmForm = VIGILClient.Alarms.AlarmForm;

namespace VIGILClient.LocalServiceProviders;

internal class AlarmsModuleProvider : ILocalServiceProvider
{
    /// <summary>
    /// Built only by the AlarmsView getter and set back to null by CloseForm.
    /// </summary>
    private AlarmForm _oAlarmForm;
    /// <summary>
    /// Starts true and is set false only in ResetAlarmLogsFlushTimer, so no log save happens before
    /// the first alarm has been handled.
    /// </summary>
    private bool IgnoreAlarmLogsFlushTimerEvent { get; set; }
    private AlarmManager _alarmManager;
    private readonly System.Timers.Timer _alarmLogsFlushTimer;

    public AlarmsModuleProvider(LocalServiceStartOption startTiming)
    {
        StartOption = startTiming;
        IgnoreAlarmLogsFlushTimerEvent = true;
        // The timer starts disabled. AutoReset keeps its default of true, so after the first alarm
        // the log is saved every 2 seconds, and each new alarm pushes the next save back to 2
        // seconds after that alarm.
        _alarmLogsFlushTimer = new System.Timers.Timer(2000) { Enabled = false };
        _alarmLogsFlushTimer.Elapsed += OnFlushTimerEvent;
    }

    public void OAlarmForm_SuppressionMetaDataChanged()
    {
        AlarmManager?.SaveSuppressionMetaData();
    }

    /// <summary>
    /// Any exception from SaveLog is discarded, so a failed save does not stop the timer and is
    /// tried again on the next tick.
    /// </summary>
    private void OnFlushTimerEvent(object source, System.Timers.ElapsedEventArgs e)
    {
        if (IgnoreAlarmLogsFlushTimerEvent) return;
        if (AlarmManager != null)
        {
            try
            {
                AlarmManager.SaveLog();
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Reuses a manager that already exists. Log persistence goes to files under the common app
    /// data path, and Listening is turned on only after persistence is set.
    /// </summary>
    public void Run()
    {
        if (AlarmManager == null)
        {
            AlarmManager = new AlarmManager();
        }
        AlarmManager.SetPersistenceType(EnumAlarmPersistenceType.eAlarmPersistFile, 
            VigilClientDataPath.VigilClientCommonAppDataPath.AppendDirectorySeparator());
        AlarmManager.Listening = true;
    }

    /// <summary>
    /// Setting AlarmManager to null also unsubscribes HandleAlarm through the property setter, so
    /// no alarm reaches the form while it is being closed.
    /// </summary>
    public void Destroy()
    {
        IgnoreAlarmLogsFlushTimerEvent = true;
        _alarmLogsFlushTimer.Enabled = false;
        AlarmManager = null;
        CloseForm();
    }

    public LocalServiceStartOption StartOption { get; private set; }

    /// <summary>
    /// Does nothing until Run has created the manager. One server is chosen from all the servers
    /// that share the remote GUID, and only a pull-mode server that is logged on gets registered.
    /// </summary>
    public void AddAlarmPullModeServer(string sRemoteGUID, bool useVigilConnect)
    {
        if (AlarmManager != null)
        {
            var server = GetAlarmiestServer(LocalServices.DvrServers.GetAllServersByRemoteGUID(sRemoteGUID, true, useVigilConnect));
            if (server != null)
            {
                if (server.AlarmPullMode && server.LoggedOn)
                {
                    // Simulated DVRs poll no faster than every 10 seconds. For example, an
                    // interval of 3000 becomes 10000, while 15000 stays 15000.
                    int interval = server.IsSimulatedDvr ? Math.Max(10000, server.AlarmPullIntervalMillSec) : server.AlarmPullIntervalMillSec;
                    // The version is compared as text with CompareTo. Real servers at or above
                    // "8.80.0082" are registered on the live port with false; older or simulated
                    // ones use the data port with true.
                    if (!server.IsSimulatedDvr && server.Version.CompareTo("8.80.0082") >= 0)
                    {
                        AlarmManager.AddPullModeDVRServer(sRemoteGUID, NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(server.RemoteServer),
                            server.GetIPPort(CClientServer.EnumIPPortIndex.eLivePort),
                            false, interval, server.UseEncryption);
                    }
                    else
                    {
                        AlarmManager.AddPullModeDVRServer(sRemoteGUID, NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(server.RemoteServer),
                             server.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort),
                             true, interval, server.UseEncryption);
                    }
                }

                // This changes the single shared manager: it turns off log persistence and caps
                // LogLength for every server, until Run sets file persistence again.
                if (server.Support2SearchAlarms == false && !server.IsSimulatedDvr)
                {
                    AlarmManager.SetPersistenceType(EnumAlarmPersistenceType.eAlarmPersistNone,
                        VigilClientDataPath.VigilClientCommonAppDataPath.AppendDirectorySeparator());
                    AlarmManager.LogLength = (int)SettingsManager.GetSettingInstance<AlarmsSettings>().MaxSearchAlarmsCount;
                }
            }
        }
    }

    /// <summary>
    /// An empty list returns null, and a null list throws. A pull-mode server always beats one
    /// without pull mode. Between two with the same mode, the shorter interval wins, and ties keep
    /// the earlier one. Example: A(pull, 5000), B(no pull, 1000), C(pull, 3000) gives A after B,
    /// then C.
    /// </summary>
    public CServer GetAlarmiestServer(List<CServer> colServers)
    {
        CServer alarmiestServer = null;
        if (colServers.Count == 0)
        {
            return alarmiestServer;
        }

        var oldDVR = colServers[0];
        for (int i = 1; i < colServers.Count; i++)
        {
            var currDVR = colServers[i];
            if (oldDVR.AlarmPullMode ^ currDVR.AlarmPullMode)
            {
                oldDVR = oldDVR.AlarmPullMode ? oldDVR : currDVR;
            }
            else
            {
                oldDVR = (oldDVR.AlarmPullIntervalMillSec <= currDVR.AlarmPullIntervalMillSec) ? oldDVR : currDVR;
            }
        }
        return oldDVR;
    }


    public void RemoveAlarmPullModeServer(string sRemoteGUID)
    {
        AlarmManager?.RemovePullModeDVRServer(sRemoteGUID);
    }

    /// <summary>
    /// Has no effect until the form exists. AlarmsView calls it on creation, and calling it later
    /// pushes changed AlarmsSettings and the current manager into the open form.
    /// </summary>
    public void UpdateSettings2AlarmsView()
    {
        if (_oAlarmForm != null)
        {
            var settings = SettingsManager.GetSettingInstance<AlarmsSettings>();
            _oAlarmForm.AlarmManager = AlarmManager;
            _oAlarmForm.ShowServerColumn = true;
            _oAlarmForm.AutoAckAlarm = settings.IsAutoAckAlarms;
            _oAlarmForm.AutoAckAlarmDwell = (int)settings.AutoAckAlarmsDwellInterval;
            _oAlarmForm.AudioOnInBoundAlarm = settings.IsToAudioNotifyInboundAlarms;
            _oAlarmForm.SystemBeepOnAlarm = settings.IsSystemBeepOnAlarms;
            _oAlarmForm.AlarmWaveFile = settings.AlarmAudioWaveFile;
            _oAlarmForm.AutoLive = settings.IsAutoDisplayAlarmsInLive;

            _oAlarmForm.SetServers(LocalServices.DvrServers.GetAllServers(true));
        }
    }
         
    /// <summary>
    /// Returns null while the app shuts down or when no user is logged on. In that case every
    /// method below that goes through AlarmsView does nothing.
    /// </summary>
    public AlarmForm AlarmsView
    {
        get
        {
            if (_oAlarmForm == null && !Program.IsAppShuttingDown && Program.LoggedOnUser != null)
            {
                _oAlarmForm = new AlarmForm();
                UpdateSettings2AlarmsView();
            }
            return _oAlarmForm;
        }
    }

    /// <summary>
    /// A visible form is only closed. A hidden form is also disposed explicitly after Close. Either
    /// way the field is cleared, so the next AlarmsView access builds a new form.
    /// </summary>
    public void CloseForm()
    {
        if (_oAlarmForm != null && !_oAlarmForm.IsDisposed)
        {
            if (_oAlarmForm.Visible)
            {
                _oAlarmForm.Close();
            }
            else
            {
                _oAlarmForm.Close();
                _oAlarmForm.Dispose();
            }
            _oAlarmForm = null;
        }
    }

    /// <summary>
    /// A null server is passed on to AddExculsiveAlarmServer as it stands.
    /// </summary>
    public void DisplayAlarms(CServer server = null)
    {
        if (AlarmsView != null)
        {
            AlarmsView.AddExculsiveAlarmServer(server);
            AlarmsView.Display();
        }
    }

    /// <summary>
    /// Hides the form without closing it, so its alarm list is kept, and returns activation to the
    /// main form.
    /// </summary>
    public void HideAlarmForm()
    {
        if (_oAlarmForm != null && _oAlarmForm.Visible)
        {
            _oAlarmForm.Visible = false;
            Program.MainForm.Activate();
        }
    }

    public void MinimizeSearchForm()
    {
        if (_oAlarmForm != null && _oAlarmForm.Visible)
        {
            if (_oAlarmForm.AlarmSearch != null)
            {
                _oAlarmForm.AlarmSearch.WindowState = FormWindowState.Minimized;
            }
        }
    }

    /// <summary>
    /// Handlers are removed from the old manager before being added to the new one. This way a
    /// replaced manager stops feeding the form, and reassigning the same manager does not double
    /// the handlers.
    /// </summary>
    public AlarmManager AlarmManager
    {
        get => _alarmManager;
        private set
        {
            // The manager's alarms reach the alarm list through these handlers.
            if (_alarmManager != null)
            {
                _alarmManager.AlarmReceived -= AlarmManager_AlarmReceived;
                _alarmManager.AlarmGenerated -= AlarmManager_AlarmGenerated;
            }
            _alarmManager = value;
            if (_alarmManager != null)
            {
                _alarmManager.AlarmReceived += AlarmManager_AlarmReceived;
                _alarmManager.AlarmGenerated += AlarmManager_AlarmGenerated;
            }
        }
    }

    /// <summary>
    /// Both events take the same path. An IAlarm that is not an Alarm becomes null and is skipped
    /// by HandleAlarm, but it still restarts the flush timer.
    /// </summary>
    private void AlarmManager_AlarmGenerated(IAlarm oAlarm)
    {
        HandleAlarm(oAlarm as Alarm);
    }

    private void AlarmManager_AlarmReceived(IAlarm oAlarm)
    {
        HandleAlarm(oAlarm as Alarm);
    }

    /// <summary>
    /// Reading AlarmsView can create the form. Alarms from unknown servers, or from servers without
    /// ReceiveDVRAlarm permission, are dropped. The alarm time is converted for display before the
    /// alarm is added.
    /// </summary>
    private void HandleAlarm(Alarm oAlarm)
    {
        if (AlarmsView != null && oAlarm != null)
        {
            var server = LocalServices.DvrServers.GetServerByRemoteGUID(oAlarm.ServerGUID, true);
            if (server != null && server.HasPermission(Permissions.EnumPermission.ReceiveDVRAlarm))
            {
                new CLocalServerTimeSwitch().SwitchATLAlarmTimeToDisplayTime(server, oAlarm);
                // Visibility is captured before NewAlarm and Display, so the dual-head placement
                // applies only when the form was hidden before this alarm.
                bool visible = AlarmsView.Visible;
                var bNew = AlarmsView.NewAlarm(oAlarm);
                // Pops up only for a new alarm whose priority number is at or below the setting.
                // With the setting at 3, priority 2 pops up and priority 5 does not.
                if (bNew &&
                    SettingsManager.GetSettingInstance<AlarmsSettings>().IsToProcessInboundAlarms &&
                    oAlarm.Priority <= (int)SettingsManager.GetSettingInstance<AlarmsSettings>().ProcessInboundAlarmsMinPriority)
                {
                    AlarmsView.Display();

                    // Centres the form at three quarters of the primary width. With a width of
                    // 1920 and a form 800 wide: 1920 - 480 - 400 = 1040, which puts its centre at
                    // 1440.
                    if(CGlobals.IsDualHead() && 
                        SettingsManager.GetSettingInstance<AlarmsSettings>().IsAutoDisplayAlarmsInLive == true && !visible)
                        AlarmsView.Left = SystemInformation.PrimaryMonitorSize.Width - (SystemInformation.PrimaryMonitorSize.Width / 4) - AlarmsView.Width / 2;
                }

                // Entries that do not parse are skipped, so "1,3,x" marks cameras 1 and 3, and an
                // empty string marks none.
                var cameras = oAlarm.CameraNumbers.Split(',');
                foreach (var cameraNumber in cameras)
                {
                    if (int.TryParse(cameraNumber, out var camera))
                    {
                        LocalServices.SiteMap.UpdateCameraAlarmStatus(
                            server,
                            camera,
                            true,
                            false,
                            false,
                            bNew);
                    }
                }

                // A digital input alarm also marks its input on the site map, in addition to any
                // cameras.
                if (oAlarm.AlarmType == EnumAlarmType.atDigitalInputAlarm)
                {
                    LocalServices.SiteMap.UpdateInputAlarmStatus(
                        server,
                        oAlarm.AlarmInput,
                        true,
                        false,
                        false,
                        bNew);
                }
            }
        }
        // Runs for every alarm, including dropped ones.
        ResetAlarmLogsFlushTimer();
    }

    /// <summary>
    /// The flag stays true while the timer is restarted. SynchronizingObject makes Elapsed run on
    /// the main form's thread, and Stop followed by Start restarts the 2-second count.
    /// </summary>
    public void ResetAlarmLogsFlushTimer()
    {
        IgnoreAlarmLogsFlushTimerEvent = true;
        _alarmLogsFlushTimer.Stop();
        _alarmLogsFlushTimer.SynchronizingObject = Program.MainForm;
        _alarmLogsFlushTimer.Start();
        IgnoreAlarmLogsFlushTimerEvent = false;
    }

    /// <summary>
    /// This and the methods below forward to the form, creating it first if needed, and do nothing
    /// when AlarmsView is null.
    /// </summary>
    public void RefreshSitemapCameraAlarms()
    {
        if (AlarmsView != null)
        {
            AlarmsView.RefreshSitemapAlarms();
        }
    }

    public void SelectAlarmByInput(CServer server, int input, bool acknowledged)
    {
        if (AlarmsView != null)
        {
            AlarmsView.SelectAlarmByInput(server, input, acknowledged);
        }
    }

    public void SelectAlarmByCamera(CServer server, int camera, bool acknowledged)
    {
        if (AlarmsView != null)
        {
            AlarmsView.SelectAlarmByCamera(server, camera, acknowledged);
        }
    }

    public void ClearAlarmsByInput(CServer server, int input)
    {
        if (AlarmsView != null)
        {
            AlarmsView.ClearAlarmsByInput(server, input);
        }
    }

    public void ClearAlarmsByCamera(CServer server, int camera)
    {
        if (AlarmsView != null)
        {
            AlarmsView.ClearAlarmsByCamera(server, camera);
        }
    }

    public void AckAlarmsByInput(CServer server, int input)
    {
        if (AlarmsView != null)
        {
            AlarmsView.AckAlarmsByInput(server, input);
        }
    }

    public void AckAlarmsByCamera(CServer server, int camera)
    {
        if (AlarmsView != null)
        {
            AlarmsView.AckAlarmsByCamera(server, camera);
        }
    }

    public void PlaybackAlarmByInput(CServer server, int input)
    {
        if (AlarmsView != null)
        {
            AlarmsView.PlaybackAlarmByInput(server, input);
        }
    }

    public void PlaybackAlarmByCamera(CServer server, int camera)
    {
        if (AlarmsView != null)
        {
            AlarmsView.PlaybackAlarmByCamera(server, camera);
        }
    }
}
