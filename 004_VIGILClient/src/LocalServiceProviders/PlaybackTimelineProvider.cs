/*
 * Owns the single playback timeline window and forwards timeline, focus, footage and bullet calls
 * to it. InitForm creates the window on demand; it is called from AddTimeline, LockTimelineUpdates
 * and the toolbar and throttle getters. The other methods do nothing, or return -1 or 0, while no
 * usable window exists. RemoveTimeline closes the window once its last line is gone, and Destroy
 * closes it too. Most manipulations are skipped while the main form is closing all its windows.
 */
using System.Collections.Generic;
using BriraZo.NET;
using Vigil.Gui.Ctrl;
using VIGILClient.Playback;
using VIGILClient.Snaplayout;

namespace VIGILClient.LocalServiceProviders;

internal class PlaybackTimelineProvider : ILocalServiceProvider
{
    #region fields

    private frmPlaybackTimeline? _frmPlaybackTimeline;
    private readonly LocalServiceStartOption _startOption;

    #endregion

    #region ctor
    public PlaybackTimelineProvider(LocalServiceStartOption startOption = LocalServiceStartOption.StartManually)
    {
        _startOption = startOption;
    }

    #endregion

    #region Properties

    public frmPlaybackTimeline? FrmPlaybackTimeline => _frmPlaybackTimeline;

    #endregion

    #region Properties -- Form Control

    /// <summary>
    /// Reading any of these control properties creates the window if needed.
    /// </summary>
    public VigilToolStrip? PlaybackToolbar
    {
        get
        {
            InitForm();
            return _frmPlaybackTimeline?.tbrPlayback;
        }
    }

    public ThrottleButton? FastBackwardThrottle
    {
        get
        {
            InitForm();
            return _frmPlaybackTimeline?.FastBackwardsPlayButton;
        }
    }

    public ThrottleButton? FastForwardThrottle
    {
        get
        {
            InitForm();
            return _frmPlaybackTimeline?.FastForwardsPlayButton;
        }
    }
    #endregion


    #region Manipulations

    public void AddTimeline(int index)
    {
        // No window is created while the main form is closing everything.
        if (Program.MainForm.IsClosingAllWindows)
            return;

        InitForm();
        _frmPlaybackTimeline?.AddTimeline(index);
    }

    public void RemoveTimeline(int index)
    {
        if (!IsFormUsable || Program.MainForm.IsClosingAllWindows)
            return;

        _frmPlaybackTimeline.RemoveTimeline(index, true);
        // Closing an empty window means the next AddTimeline builds a fresh one.
        if (_frmPlaybackTimeline.CountOfLines() == 0)
        {
            CloseForm();
        }
        // The snap layout is rearranged after every removal, whether or not the window closed.
        CSnapLayout.ArrangeSnapLayoutBoxes(false);
    }

    public void RenderTimelineCursor(int nPlaybackIndex, string time)
    {
        if (!IsFormUsable || Program.MainForm.IsClosingAllWindows)
            return;

        _frmPlaybackTimeline.RenderTimelineCursor(nPlaybackIndex, time);
    }

    public void SetSyncedRowFocusByPlaybackIndex(int index)
    {
        if (!IsFormUsable || Program.MainForm.IsClosingAllWindows)
            return;

        _frmPlaybackTimeline.SetSyncedRowFocusByPlaybackIndex(index);
    }

    public int GetFocusedPlaybackIndex()
    {
        // -1 means there is no focused playback, because there is no window.
        return IsFormUsable ? _frmPlaybackTimeline.GetFocusedPlaybackIndex() : -1;
    }

    public void SelectNonStalePlayback()
    {
        if (!IsFormUsable || Program.MainForm.IsClosingAllWindows)
            return;

        _frmPlaybackTimeline.SelectNonStalePlayback();
    }
    #endregion

    #region Form Handling
    public void InitForm()
    {
        // A usable window is reused only when the main form is not closing all its windows.
        // Otherwise a new window replaces the reference.
        if (IsFormUsable && !Program.MainForm.IsClosingAllWindows)
            return;

        _frmPlaybackTimeline = new frmPlaybackTimeline();
    }

    public void Display(bool show)
    {
        // Unlike InitForm, this never creates the window.
        if (_frmPlaybackTimeline != null && !_frmPlaybackTimeline.IsDisposed)
            _frmPlaybackTimeline.Display(show);
    }

    public void CloseForm()
    {
        if (IsFormUsable)
        {
            _frmPlaybackTimeline.Close();
            // Close does not always dispose a form (for example, one that was never shown), so
            // Dispose is called if the form is still alive.
            if (!_frmPlaybackTimeline.IsDisposed)
            {
                _frmPlaybackTimeline.Dispose();
            }
        }
        // The reference is cleared in every case, so a disposed window is never kept.
        _frmPlaybackTimeline = null;
    }

    private bool IsFormUsable => _frmPlaybackTimeline != null && !_frmPlaybackTimeline.IsDisposed;
    #endregion

    #region ILocalServiceProvider implementation

    void ILocalServiceProvider.Run()
    {
    }

    void ILocalServiceProvider.Destroy()
    {
        CloseForm();
    }

    LocalServiceStartOption ILocalServiceProvider.StartOption => _startOption;

    #endregion

    #region ISyncedPlaybackServices

    public void LockTimelineUpdates()
    {
        // Locking creates the window if needed. Unlocking and resynchronizing act only on an
        // existing window.
        InitForm();
        _frmPlaybackTimeline?.LockTimelineUpdates();
    }

    public void UnlockTimelineUpdates()
    {
        _frmPlaybackTimeline?.UnlockTimelineUpdates();
    }

    public void Resynchronize()
    {
        _frmPlaybackTimeline?.Resynchronize();
    }

    public int CountOfLines()
    {
        return _frmPlaybackTimeline?.CountOfLines() ?? 0;
    }
    #endregion

    #region IPlaybackCommandReceiver

    public void SetAutoFocus(bool focus)
    {
        _frmPlaybackTimeline?.SetAutoFocus(focus);
    }

    public void ShowPlaybackControls(bool bShow)
    {
        _frmPlaybackTimeline?.ShowPlaybackControls(bShow);
    }

    public void AddFootage(int minutes)
    {
        _frmPlaybackTimeline?.AddFootage(minutes);
    }

    #endregion

    #region ITimelineBulletProvider

    public void SetTimelineBullets(int playbackIndex, List<TimelineBulletInfo>? bullets)
    {
        _frmPlaybackTimeline?.SetTimelineBullets(playbackIndex, bullets);
    }

    public void RegisterBulletClickHandler(Timeline.TimelineHandler handler)
    {
        // Handlers are registered on the current window only. A window created later by InitForm
        // starts without them.
        _frmPlaybackTimeline?.RegisterBulletClickHandler(handler);
    }

    public void UnregisterBulletClickHandler(Timeline.TimelineHandler handler)
    {
        _frmPlaybackTimeline?.UnregisterBulletClickHandler(handler);
    }

    #endregion
}
