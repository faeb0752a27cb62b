/*
 * Keeps at most one diagnose window alive through this object: Show creates it owned by the main
 * form, or restores and raises the one already open, and Close closes it and drops the reference.
 */
using VIGILClient.MainUI;

#nullable enable
namespace VIGILClient
{
    internal class DiagnoseViewSingleton
    {
        // Fields
        private frmDiagnose? _frmDiagnose;

        //Methods
        public void Close()
        {
            // A form the user already closed counts as not loaded, so Close never calls Close on a
            // disposed form.
            if (IsFormDiagnoseLoaded)
            {
                _frmDiagnose!.Close();
            }
            _frmDiagnose = null;
        }

        public void Show()
        {
            if (!IsFormDiagnoseLoaded)
            {
                _frmDiagnose = new frmDiagnose();
                // Clearing the field when the form is disposed lets the next Show build a fresh
                // window instead of raising a dead one.
                _frmDiagnose.Disposed +=
                    delegate
                    {
                        _frmDiagnose = null;
                    };
                _frmDiagnose.Show(Program.MainForm);
            }
            else
            {
                // BringToFront alone does not restore a minimized window, so it is set back to
                // Normal first.
                if (_frmDiagnose!.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                {
                    _frmDiagnose.WindowState = System.Windows.Forms.FormWindowState.Normal;
                }
                _frmDiagnose.BringToFront();
            }
        }

        // Properties
        private bool IsFormDiagnoseLoaded { get => _frmDiagnose != null && !_frmDiagnose.IsDisposed; }
    }
}
