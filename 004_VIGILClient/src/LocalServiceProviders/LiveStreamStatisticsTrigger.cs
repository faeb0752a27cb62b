/*
 * Sets and clears a named, manual-reset system event, so that other modules opening the same name
 * can tell whether live stream statistics should be gathered. Run creates or opens the event.
 * StartStatistics and StopStatistics do nothing before Run, after Destroy, or when creation
 * failed.
 */
using System;
using System.Threading;

namespace VIGILClient.LocalServiceProviders;

internal class LiveStreamStatisticsTrigger : ILocalServiceProvider
{
    private EventWaitHandle? _crossModuleStatisticsEvent;
    private readonly LocalServiceStartOption _startOption;

    public LiveStreamStatisticsTrigger(LocalServiceStartOption startupOption = LocalServiceStartOption.StartAfterMainUiDisplayed)
    {
        _startOption = startupOption;
    }

    #region Implement ILocalServiceProvider

    void ILocalServiceProvider.Run()
    {
        try
        {
            // If an event with this name already exists, it is opened instead, and its current
            // state is kept rather than the false initial state.
            _crossModuleStatisticsEvent = new EventWaitHandle(false, EventResetMode.ManualReset, LiveStreamStatisticsEventName);
        }
        catch (Exception) { }
    }

    void ILocalServiceProvider.Destroy()
    {
        if (_crossModuleStatisticsEvent != null)
        {
            _crossModuleStatisticsEvent.Dispose();
            _crossModuleStatisticsEvent = null;
        }
    }

    LocalServiceStartOption ILocalServiceProvider.StartOption => _startOption;

    #endregion

    #region Action Methods

    static readonly string LiveStreamStatisticsEventName = "LiveStreamStatistics";

    public void StartStatistics()
    {
        _crossModuleStatisticsEvent?.Set();
    }

    public void StopStatistics()
    {
        _crossModuleStatisticsEvent?.Reset();
    }

    #endregion
}
