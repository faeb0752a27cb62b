/*
 * Keeps at most one search window. Show creates, fills and centres it, and the reference is
 * cleared when the window is disposed. The other members forward to that window, and while it is
 * not loaded they do nothing or report Normal or false. Destroy disposes the window rather than
 * closing it.
 */
using System.Windows.Forms;
using VIGILClient.Search;

namespace VIGILClient.LocalServiceProviders;

internal class SearchUIService : ILocalServiceProvider
{
    private frmSearch _frmSearch;

    public SearchUIService(LocalServiceStartOption startupOption)
    {
        StartOption = startupOption;
    }

    #region ILocalServiceProvider implementation
    public void Run()
    {
    }

    public void Destroy()
    {
        if (_frmSearch != null && !_frmSearch.IsDisposed)
            _frmSearch.Dispose();

        _frmSearch = null;
    }

    public LocalServiceStartOption StartOption { get; private set; }

    #endregion
    #region APIs

    public void Show(IWin32Window ownerForm = null, bool suppressAutoSearchOnShow = false)
    {
        // A fresh window gets its server and camera lists and has its criteria reset before it is
        // first shown.
        if (!IsLoaded)
        {
            Initialize();
            _frmSearch.RefreshServerList();
            _frmSearch.RefreshCameraList();
            _frmSearch.ResetCriteria(); // to rest the time to center day before initial search
        }

        if (!_frmSearch.Visible)
        {
            // While the window is loading playbacks it is not shown here, but it is still
            // repositioned below.
            if (!IsLoadingPlaybacks)
            {
                // Set just before Show, so the choice applies to this showing.
                _frmSearch.SuppressAutoSearchOnShow = suppressAutoSearchOnShow;

                if (ownerForm == null)
                    _frmSearch.Show();
                else
                    _frmSearch.Show(ownerForm);
            }
            // Centres the window over the main form unless the main form is minimized. With the
            // main form at Left 100 and Width 1200 and the search window 800 wide, Left becomes
            // 100 + (1200 - 800) / 2 = 300.
            if (Program.MainForm.WindowState != FormWindowState.Minimized)
            {
                _frmSearch.WindowState = FormWindowState.Normal;
                _frmSearch.Left = Program.MainForm.Left + (Program.MainForm.Width - _frmSearch.Width) / 2;
                _frmSearch.Top = Program.MainForm.Top + (Program.MainForm.Height - _frmSearch.Height) / 2;
            }
        }

        // A minimized window is restored even when it was already visible.
        if (_frmSearch.WindowState == FormWindowState.Minimized)
        {
            _frmSearch.WindowState = FormWindowState.Normal;
        }

        _frmSearch.BringToFront();
        _frmSearch.Activate();
    }

    private void Initialize()
    {
        _frmSearch = new frmSearch();
        // Clearing the field on disposal makes IsLoaded false, so the next Show builds a new
        // window.
        _frmSearch.Disposed += (_, _) => _frmSearch = null;
    }

    public bool IsLoaded => _frmSearch != null && !_frmSearch.IsDisposed;

    public bool IsLoadingPlaybacks => IsLoaded && _frmSearch.IsLoadingPlaybacks;

    public FormWindowState WindowState
    {
        get => IsLoaded ? _frmSearch.WindowState : FormWindowState.Normal;
        set
        {
            if (IsLoaded)
                _frmSearch.WindowState = value;
        }
    }

    public frmSearch? SearchForm => _frmSearch ;

    public bool IsSearchFormVisible() =>
        _frmSearch != null && !_frmSearch.IsDisposed && _frmSearch.Visible;

    public void RefreshServerList()
    {
        if (_frmSearch != null && !_frmSearch.IsDisposed)
            _frmSearch.RefreshServerList();
    }

    public void RefreshCameraList()
    {
        if (_frmSearch != null && !_frmSearch.IsDisposed)
            _frmSearch.RefreshCameraList();
    }

    public void BringToFront()
    {
        if (_frmSearch != null && !_frmSearch.IsDisposed)
            _frmSearch.BringToFront();
    }

    public void Activate()
    {
        if (_frmSearch != null && !_frmSearch.IsDisposed)
            _frmSearch.Activate();
    }

    public void ResetCriteria()
    {
        if (_frmSearch != null && !_frmSearch.IsDisposed)
            _frmSearch.ResetCriteria();
    }

    public void MinimizeForm()
    {
        if (_frmSearch != null && !_frmSearch.IsDisposed)
            _frmSearch.WindowState = FormWindowState.Minimized;
    }

    #endregion
}
