/*
 * Keeps at most one monitor history search window, created on the first Show and shown owned by
 * the main form. The window's Disposed event clears the field, so after the user closes the window
 * the next Show builds a new one. Destroy closes any live window. While no window is loaded,
 * WindowState reports Normal and ignores assignment.
 */
using System.Windows.Forms;
using VIGILClient.VirtualSwitch;

namespace VIGILClient.LocalServiceProviders;

internal class SearchMonitorHistoryUI : ILocalServiceProvider
{
    private frmSearchMonitorHistory _frmSearchMonitor;

    public SearchMonitorHistoryUI(LocalServiceStartOption startupOption)
    {
        StartOption = startupOption;
    }

    #region ILocalServiceProvider implementation
    public void Run()
    {
    }

    public void Destroy()
    {
        if (_frmSearchMonitor != null && !_frmSearchMonitor.IsDisposed)
            _frmSearchMonitor.Close();
        _frmSearchMonitor = null;
    }

    public LocalServiceStartOption StartOption { get; private set; }
    #endregion

    #region APIs
    public void Show()
    {
        if (!IsLoaded)
        {
            _frmSearchMonitor = new frmSearchMonitorHistory();
            _frmSearchMonitor.Disposed += (_, _) => _frmSearchMonitor = null;
        }

        // A window already on screen is only activated, not shown again.
        if (!_frmSearchMonitor.Visible)
            _frmSearchMonitor.Show(Program.MainForm);
        _frmSearchMonitor.Activate();
    }

    public bool IsLoaded => _frmSearchMonitor != null && !_frmSearchMonitor.IsDisposed;

    public FormWindowState WindowState
    {
        get => IsLoaded ? _frmSearchMonitor.WindowState : FormWindowState.Normal;
        set
        {
            if (IsLoaded)
                _frmSearchMonitor.WindowState = value;
        }
    }

    /// <summary>
    /// Returns null once the window is disposed, because its Disposed handler cleared the field.
    /// </summary>
    public frmSearchMonitorHistory? SearchMonitorHistoryForm
    {
        get
        {
            if (_frmSearchMonitor == null)
                return null;

            return _frmSearchMonitor;
        }
    }

    #endregion
}
