/*
 * Shows the audit log viewer for one server at a time. Opening a viewer for another server closes
 * the previous one first, and the field is cleared whenever the viewer's FormClosed fires.
 */
using System.Windows.Forms;
using Vigil.General;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;
using CVigilDVRDatabase = VIGILClient.VIGILCom.VigilCommon.CVigilDVRDatabase;
namespace VIGILClient.LocalServiceProviders;

internal class AuditLogViewerProvider : ILocalServiceProvider
{
    private ServerDiagnostics.frmAuditLogViewer _auditLogViewer;
    private readonly LocalServiceStartOption _startOption;


    public AuditLogViewerProvider(LocalServiceStartOption startOption = LocalServiceStartOption.StartManually)
    {
        _startOption = startOption;
    }
    public ServerDiagnostics.frmAuditLogViewer FrmAuditLogViewer => _auditLogViewer;
    /// <summary>
    /// A null server opens nothing and returns the current viewer, which may be null.
    /// </summary>
    public ServerDiagnostics.frmAuditLogViewer ShowAuditLogViewer(CServer srv)
    {
        if (srv != null)
        {
            // Closing the old viewer raises its FormClosed, which nulls the field before the new
            // viewer is assigned.
            DestoryPreviousView();

            _auditLogViewer = new ServerDiagnostics.frmAuditLogViewer
            {
                Text = Languages.GetLanString("IDS_AUDIT_LOG_VIEWER", false) + LanguagesHelper.RTL(" [" + srv.Description + "]"),
            };

            CVigilDVRDatabase objDatabase = new CVigilDVRDatabase
            {
                Server = srv
            };
            _auditLogViewer.Database = objDatabase;
            _auditLogViewer.FormClosed += (object sender, FormClosedEventArgs e) =>
            {
                _auditLogViewer = null;
            };

            _auditLogViewer.Show(Program.MainForm);

            // The field may already be null if the viewer closed during Show. A viewer that is not
            // visible is dropped and null is returned. Focus is queued with BeginInvoke so it runs
            // after Show's pending messages.
            if (_auditLogViewer != null && _auditLogViewer.Visible)

            {
                _auditLogViewer.BeginInvoke(new MethodInvoker(() =>
                {
                    _auditLogViewer.Focus();
                }));
            }
            else
            {
                _auditLogViewer = null;
            }
        }
        return _auditLogViewer;
    }

    /// <summary>
    /// Closes without nulling the field; the FormClosed handler does that.
    /// </summary>
    private void DestoryPreviousView()
    {
        if (_auditLogViewer != null && !_auditLogViewer.IsDisposed)
        {
            if (!_auditLogViewer.IsDisposed)
            {
                _auditLogViewer.Close();
            }
        }
    }

    /// <summary>
    /// Clears the field itself, not relying on the FormClosed handler.
    /// </summary>
    public void CloseForm()
    {
        if (_auditLogViewer != null)
        {
            _auditLogViewer.Close();
            _auditLogViewer = null;
        }
    }

    void ILocalServiceProvider.Run()
    {

    }

    void ILocalServiceProvider.Destroy()
    {
        DestoryPreviousView();
    }

    LocalServiceStartOption ILocalServiceProvider.StartOption
    {
        get { return _startOption; }
    }
}
