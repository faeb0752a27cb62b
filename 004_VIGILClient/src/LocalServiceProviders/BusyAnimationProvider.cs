/*
 * Runs a busy animation form on its own background thread with its own dispatcher loop, so it
 * keeps drawing while the main UI thread is busy. The form is created only by the thread that Run
 * starts, so Run must come before Show, Hide, UpdateString or Socket. Each of these uses Invoke
 * when called from another thread. Suppress and UnSuppress use a counter to hide the form and
 * later bring it back.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Vigil.General;
using Vigil.Localization;
using VIGILClient.MainUI;
using VIGILClient.Snaplayout;
namespace VIGILClient.LocalServiceProviders;

internal class BusyAnimationProvider : ILocalServiceProvider
{
    private frmBusyAnimation _frmBusyAnimation;
    private Form _parentForm;
    /// <summary>
    /// Screen rectangle of the parent's client area, or of the MDI client area, used to centre the
    /// form.
    /// </summary>
    private Rectangle _RectangleOfParentForm;
    private Thread _busyAnimationThread;

    public BusyAnimationProvider(LocalServiceStartOption startupOption)
    {
        StartOption = startupOption;
    }

    public void Run()
    {
        // A background thread does not keep the process alive after the main form exits.
        _busyAnimationThread = new Thread(new ThreadStart(ThreadShow))
        {
            IsBackground = true,
            Priority = ThreadPriority.Normal
        };
        _busyAnimationThread.Start();
    }

    public void Destroy()
    {
        _parentForm = null;
        _busyAnimationThread = null;
    }

    public LocalServiceStartOption StartOption { get; private set; }

    public Form ParentForm => _parentForm;

    /// <summary>
    /// Write-only; hands the socket to the form on the form's own thread.
    /// </summary>
    public ATLSOCKETLib.IPSocket Socket
    {
        set
        {
            if (_frmBusyAnimation.InvokeRequired)
            {
                _frmBusyAnimation.Invoke(new MethodInvoker(() =>
                {
                    _frmBusyAnimation.Socket = value;
                }));
            }
            else
            {
                _frmBusyAnimation.Socket = value;
            }
        }
    }
    
    /// <summary>
    /// For an MDIForm1 whose client window is null, the rectangle keeps its previous value.
    /// Centring example: a rectangle with Top 100 and Height 600 and a form 200 high gives 100 +
    /// 300 - 100 = 300.
    /// </summary>
    public void Show(Form frmParent, bool showCancel = false)
    {
        _parentForm = frmParent;
        MDIForm1 mainForm = _parentForm as MDIForm1;
        if (mainForm != null)
        {
            System.Windows.Forms.MdiClient clientWindow = mainForm.GetMdiClientWindow();
            if (clientWindow != null)
            {
                _RectangleOfParentForm = clientWindow.RectangleToScreen(clientWindow.ClientRectangle);
            }
        }
        else
        {
            _RectangleOfParentForm = _parentForm.RectangleToScreen(_parentForm.ClientRectangle);
        }

        // Invoke blocks until the animation thread has run the delegate.
        if (_frmBusyAnimation.InvokeRequired)
        {
            _frmBusyAnimation.Invoke(new MethodInvoker(() =>
            {
                _frmBusyAnimation.Cancelled = false;
                _frmBusyAnimation.CancelButtonVisible = showCancel;
                _frmBusyAnimation.Visible = true;
                _frmBusyAnimation.Top = _RectangleOfParentForm.Top + _RectangleOfParentForm.Height / 2 - _frmBusyAnimation.Height / 2;
                _frmBusyAnimation.Left = _RectangleOfParentForm.Left + _RectangleOfParentForm.Width / 2 - _frmBusyAnimation.Width / 2;
            }));
        }
        else
        {
            _frmBusyAnimation.Cancelled = false;
            _frmBusyAnimation.CancelButtonVisible = showCancel;
            _frmBusyAnimation.Visible = true;
            _frmBusyAnimation.Top = _RectangleOfParentForm.Top + _RectangleOfParentForm.Height / 2 - _frmBusyAnimation.Height / 2;
            _frmBusyAnimation.Left = _RectangleOfParentForm.Left + _RectangleOfParentForm.Width / 2 - _frmBusyAnimation.Width / 2;
        }
    }

    /// <summary>
    /// Reading CurrentDispatcher creates a dispatcher for this thread. Its CheckAccess result is
    /// unused. Dispatcher.Run then pumps this thread's messages, which keeps the form responsive,
    /// and does not return while the loop runs.
    /// </summary>
    private void ThreadShow()
    {
        _frmBusyAnimation = new frmBusyAnimation
        {
            Visible = false
        };
        // Forces the window handle to be created on this thread, so the form is owned by it.
        _ = _frmBusyAnimation.Handle;
        System.Windows.Threading.Dispatcher.CurrentDispatcher.CheckAccess();
        System.Windows.Threading.Dispatcher.Run();
    }

    /// <summary>
    /// Resets the text to the localized "please wait" with ellipses before hiding, so the next Show
    /// starts with the default text. The parent is then activated to take back focus.
    /// </summary>
    public void Hide()
    {
        if (_frmBusyAnimation.InvokeRequired)
        {
            _frmBusyAnimation.Invoke(new MethodInvoker(() =>
            {
                _frmBusyAnimation.DisplayAnimationInfo(LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_PLEASE_WAIT", false)), _RectangleOfParentForm);
            }));
            _frmBusyAnimation.Invoke(new MethodInvoker(() =>
            {
                _frmBusyAnimation.Hide();
            }));
        }
        else
        {
            _frmBusyAnimation.DisplayAnimationInfo(LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_PLEASE_WAIT", false)), _RectangleOfParentForm);
            _frmBusyAnimation.Hide();
        }
        if (_parentForm != null && !_parentForm.IsDisposed)
        {
            _parentForm.Activate();
        }
    }

    /// <summary>
    /// False before the animation thread has created the form.
    /// </summary>
    public bool Cancelled
    {
        get
        {
            return _frmBusyAnimation != null && _frmBusyAnimation.Cancelled;
        }
    }

    public void UpdateString(string newStr)
    {
        if (_frmBusyAnimation.InvokeRequired)
        {
            _frmBusyAnimation.Invoke(new MethodInvoker(() =>
            {
                _frmBusyAnimation.DisplayAnimationInfo(newStr, _RectangleOfParentForm);
            }));
        }
        else
        {
            _frmBusyAnimation.DisplayAnimationInfo(newStr, _RectangleOfParentForm);
        }
    }

    /// <summary>
    /// The setter is used only by Suppress and UnSuppress, and it acts only when the requested
    /// state differs from the current one.
    /// </summary>
    public bool Visible
    {
        private set
        {
            if (_frmBusyAnimation != null && !_frmBusyAnimation.IsDisposed && !_frmBusyAnimation.Disposing)
            {
                if (value && !_frmBusyAnimation.Visible)
                {
                    _frmBusyAnimation.Invoke(new MethodInvoker(() =>
                    {
                        _frmBusyAnimation.Show();
                    }));
                }
                else if (!value && _frmBusyAnimation.Visible)
                {
                    _frmBusyAnimation.Invoke(new MethodInvoker(() =>
                    {
                        _frmBusyAnimation.Hide();
                    }));
                }
            }
        }
        get
        {
            return _frmBusyAnimation != null && !_frmBusyAnimation.IsDisposed && !_frmBusyAnimation.Disposing && _frmBusyAnimation.Visible;
        }
    }

    /// <summary>
    /// Counts only Suppress calls that actually hid the form. Example: while visible, Suppress sets
    /// the count to 1. A second Suppress finds the form hidden and leaves the count at 1. One
    /// UnSuppress brings the count to 0 and shows the form.
    /// </summary>
    private int m_nSuppressCount;
    public void Suppress()
    {
        if (Visible)
        {
            m_nSuppressCount++;
            Visible = false;
        }
    }

    public void UnSuppress()
    {
        if (m_nSuppressCount > 0)
        {
            m_nSuppressCount--;
            if (m_nSuppressCount == 0)
            {
                Visible = true;
            }
        }
    }
}
