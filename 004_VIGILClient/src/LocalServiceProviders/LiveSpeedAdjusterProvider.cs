/*
 * Periodically raises or lowers the speed of registered live feeds, based on average CPU usage and
 * lost frames. Feeds are added and removed through AddLiveFeed and RemoveLiveFeed. The
 * AutoAdjustSpeed setter owns a 4-second Windows Forms timer whose Tick calls AdjustLiveSpeed. The
 * constructor subscribes to the live video setting, so the timer starts or is disposed whenever
 * that setting changes, and it stays off while Program.Force1Fps is set. Destroy disposes the
 * timer.
 */
using System.Collections.Generic;
using ATLLIVEFEEDCLIENTLib;
using Vigil.Patterns.Setting;
using VIGILClient.ClientSettings;
using VIGILClient.Live;
using LiveFeed = VIGILClient.Live.LiveFeed;
using VIGILClient.VIGILCom.VigilCommon;

using WF = System.Windows.Forms;

namespace VIGILClient.LocalServiceProviders;

internal class LiveSpeedAdjusterProvider : ILocalServiceProvider
{
    #region fields

    /// <summary>
    /// Null while no feed is registered. AddLiveFeed creates the list lazily, and RemoveLiveFeed
    /// drops it when the last feed leaves.
    /// </summary>
    private List<LiveFeed> _liveFeeds;
    private WF.Timer _autoAdjustTimer;
    private readonly LocalServiceStartOption _startOption;

    #endregion

    #region ctor

    public LiveSpeedAdjusterProvider(LocalServiceStartOption startOption = LocalServiceStartOption.StartBeforeMainUiDisplayed)
    {
        _startOption = startOption;

        var videoSettings = SettingsManager.GetSettingInstance<LiveVideoSettings>();
        // Assigning through the property starts the timer here when the setting is on, so
        // adjustment is active from construction rather than from Run.
        AutoAdjustSpeed = (bool)videoSettings.AutoAdjustSpeed && !Program.Force1Fps;
        videoSettings.AutoAdjustSpeed.Changed +=
            (_, arg) => AutoAdjustSpeed = (bool)arg.NewValue && !Program.Force1Fps;
    }

    #endregion

    #region APIs

    internal void AddLiveFeed(LiveFeed frm)
    {
        _liveFeeds ??= [];
        _liveFeeds.Add(frm);
    }

    internal void RemoveLiveFeed(LiveFeed frm)
    {
        // Removing a feed that was never added does nothing. A feed added twice needs two
        // removals.
        if (_liveFeeds == null || !_liveFeeds.Contains(frm))
            return;

        _liveFeeds.Remove(frm);
        if (_liveFeeds.Count == 0)
            _liveFeeds = null;
    }

    /// <summary>
    /// Each pass picks at most one feed to slow down and one to speed up, ranking feeds by
    /// VideoWindowSize minus MonitorNumber. The slow-down pick has the smallest value among feeds
    /// above speed 1, and the last one wins ties. The speed-up pick has the largest positive value
    /// among feeds below speed 80, and the first one wins ties. Example: A gives 3 at speed 30 and
    /// B gives 7 at speed 80, so A is both picks because B is already at 80.
    /// </summary>
    private void AdjustLiveSpeed()
    {
        LiveFeed lowSpdStreamInLowMon = null;
        LiveFeed highSpdStreamInHighMon = null;
        int lostFramesCount = 0;
        int normalFeedCount = 0;
        int highestSpdMonitorNo = int.MaxValue;
        int lowestSpdMonitorNo = 0;
        var cpuAverageUsage = LocalServices.CpuUsageDetecor.AverageUsagePercentage();

        // Any exception in the pass is swallowed, so it ends only the current tick and the timer
        // keeps firing.
        try
        {
            if (_liveFeeds == null) return;
            foreach (var feed in _liveFeeds)
            {
                if (feed?.LiveFeedObject == null) continue;
                if (feed?.Server == null) continue;

                var tmpWndFrm = feed;
                lostFramesCount += ((ILiveFeed)tmpWndFrm.LiveFeedObject).GetLostFrames(true);

                var server = LocalServices.DvrServers[tmpWndFrm.Server.GUID];
                if (!tmpWndFrm.AutoSpeedNeedAdjust || 
                    !server.HasPermission(63) ||
                    tmpWndFrm.Suspended)
                    continue;

                ++normalFeedCount;
                var cameraNo_monitorNo = tmpWndFrm.VideoWindowSize - tmpWndFrm.MonitorNumber;

                if ((int)tmpWndFrm.FeedSpeed > 1 && cameraNo_monitorNo <= highestSpdMonitorNo)
                {
                    highestSpdMonitorNo = cameraNo_monitorNo;
                    lowSpdStreamInLowMon = tmpWndFrm; // update
                }
                if ((int)tmpWndFrm.FeedSpeed < 80 && cameraNo_monitorNo > lowestSpdMonitorNo)
                {
                    lowestSpdMonitorNo = cameraNo_monitorNo;
                    highSpdStreamInHighMon = tmpWndFrm; //update
                }
            }

            // With a single eligible feed, CPU under 60% raises it and CPU over 80% lowers it.
            // Between those values nothing changes.
            if (normalFeedCount == 1)
            {
                if (cpuAverageUsage < 60f)
                {
                    highSpdStreamInHighMon?.AutoFeedSpeed = ePlaySpeed.ePlaySpeed80;
                }
                else if (cpuAverageUsage > 80f && lowSpdStreamInLowMon != null)
                {
                    lowSpdStreamInLowMon.AutoFeedSpeed = ePlaySpeed.ePlaySpeed1;
                }
            }
            else
            {
                // With zero or several eligible feeds, CPU above 70% lowers one feed. Raising
                // needs both no lost frames and CPU under 50%, so one pass never does both.
                if (cpuAverageUsage > 70f && lowSpdStreamInLowMon is { LiveFeedObject: not null })
                {
                    lowSpdStreamInLowMon.AutoFeedSpeed = ePlaySpeed.ePlaySpeed1;
                }

                if (lostFramesCount == 0 && cpuAverageUsage < 50f)
                {
                    if (highSpdStreamInHighMon is { LiveFeedObject: not null })
                    {
                        highSpdStreamInHighMon.AutoFeedSpeed = ePlaySpeed.ePlaySpeed80;
                    }
                }
            }
        }
        catch
        {
        }
    }

    #endregion

    #region props
    internal bool AutoAdjustSpeed
    {
        // The getter reads the stored setting, not whether the timer runs, so it can be true while
        // Program.Force1Fps keeps the timer off.
        get => (bool) SettingsManager.GetSettingInstance<LiveVideoSettings>().AutoAdjustSpeed;
        set
        {
            if (value)
            {
                if (_autoAdjustTimer == null)
                {
                    _autoAdjustTimer = new WF.Timer { Interval = 4000 };
                    _autoAdjustTimer.Tick += (sender, e) => AdjustLiveSpeed();
                    _autoAdjustTimer.Start();
                }
            }
            else
            {
                DestoryTimer();
            }
        }
    }

    private void DestoryTimer()
    {
        if (_autoAdjustTimer == null)
            return;
        _autoAdjustTimer.Dispose();
        _autoAdjustTimer = null;
    }

    #endregion

    #region ILocalServiceProvider implementation

    void ILocalServiceProvider.Run()
    {
    }

    void ILocalServiceProvider.Destroy()
    {
        DestoryTimer();
    }

    LocalServiceStartOption ILocalServiceProvider.StartOption => _startOption;

    #endregion
}
