/*
 * Keeps one channel diagnostics window tied to the last server that was requested. Asking for
 * another server closes the current window. Asking again for the same server while its window is
 * open does nothing.
 */
using VIGILClient.ServerDiagnostics.ChannelDiagnostics;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.LocalServiceProviders;

internal class ChannelHealthyProvider : ILocalServiceProvider
{
    private readonly LocalServiceStartOption _startOption;
    private ChannelDiagnosticsForm _channelHealthyForm;
    private CServer _previousServer;

    LocalServiceStartOption ILocalServiceProvider.StartOption
    {
        get { return _startOption; }
    }

    public ChannelDiagnosticsForm Form => _channelHealthyForm;

    void ILocalServiceProvider.Destroy()
    {
        DestoryPreviousView();
    }

    public void Run()
    {
            
    }

    public ChannelHealthyProvider(LocalServiceStartOption startOption = LocalServiceStartOption.StartManually)
    {
        _startOption = startOption;
    }

    /// <summary>
    /// Example: calling with server A twice opens one window. Then calling with B closes A's window
    /// and opens one for B. If the user closes a window, its Closed handler nulls the field, so the
    /// next call for the same server opens a new window.
    /// </summary>
    public void ShowChannelHealthy(CServer srv)
    {
        if (srv != _previousServer)
        {
            DestoryPreviousView();
            _previousServer = srv;
        }

        if (_channelHealthyForm == null)
        {
            _channelHealthyForm = new ChannelDiagnosticsForm();
            if (_channelHealthyForm.ShowForm(srv))
            {
                _channelHealthyForm.Focus();
                _channelHealthyForm.Closed += (s, e) =>
                {
                    _channelHealthyForm = null;
                };

                if (_channelHealthyForm.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                {
                    _channelHealthyForm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                }
            }
            else
            {
                // ShowForm returned false, so the new window is closed and the field cleared.
                DestoryPreviousView();
            }
        }
    }

    /// <summary>
    /// Close also raises Closed, whose handler nulls the field too.
    /// </summary>
    private void DestoryPreviousView()
    {
        if (_channelHealthyForm != null && !_channelHealthyForm.IsDisposed)
        {
            _channelHealthyForm.Close();
            _channelHealthyForm = null;
        }
    }

    public void CloseForm()
    {
        DestoryPreviousView();
    }
}
