/*
 * Holds at most one CAudioTalk session together with its frmAudioTalk window. StartAudioTalk first
 * tears down any earlier session and then builds a new one on the server's live port. The session
 * stopping and the window closing both lead to StopAudiotalk, which releases both objects through
 * Destroy and notifies the main form.
 */
using Vigil.Localization;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.LocalServiceProviders;

public class AudioTalkService : ILocalServiceProvider
{
    private frmAudioTalk _frmAudioTalk;
    
    public AudioTalkService(LocalServiceStartOption startOption)
    {
        StartOption = startOption;
    }

    public void Run()
    {
       
    }

    /// <summary>
    /// Disposes the window first, then the session, and nulls both. Repeated calls find null and do
    /// nothing more.
    /// </summary>
    public void Destroy()
    {
        Program.MainForm.Focus();
        if (_frmAudioTalk != null && !_frmAudioTalk.IsDisposed) 
        {
            _frmAudioTalk.Dispose();
            _frmAudioTalk = null;
        }

        if (AudioTalk != null)
        {
            AudioTalk.Dispose();
            AudioTalk = null;
        }
    }

    public LocalServiceStartOption StartOption { get; private set; }

    public CAudioTalk AudioTalk { get; private set; }

    public CServer CurrentDVR => AudioTalk?.Server;

    internal void StartAudioTalk(CServer srv, int nCamera, bool bShowForm)
    {
        Program.MainForm.AudioStartStop(true);
        // Passes true so the main form does not get AudioStartStop(false) right after the true
        // just sent.
        StopAudiotalk(true);

        // After StopAudiotalk, AudioTalk is null, so the loop ends after one 500 ms sleep, which
        // blocks the calling thread.
        do
        {
            System.Threading.Thread.Sleep(500);
        } while (AudioTalk != null && !AudioTalk.IsDisposed);
        
        AudioTalk = new CAudioTalk(srv, nCamera)
        {
            ATLServer = srv.RemoteServer,
            Port = srv.GetIPPort(CClientServer.EnumIPPortIndex.eLivePort)
        };
        // Either handler can run after Destroy has already run, and the null checks in Destroy
        // make the second pass harmless.
        AudioTalk.AudioTalkStopped += (s, e) => { StopAudiotalk(); };

        _frmAudioTalk = new frmAudioTalk(AudioTalk, nCamera, Program.MainForm, srv.GetCameraName(nCamera) + " " + Languages.GetLanString("IDS_ON", false) + " " + srv.Description, false);
        _frmAudioTalk.FormClosed += (s, e) => { StopAudiotalk(); };

        if (bShowForm)
            _frmAudioTalk.Show(Program.MainForm);
    }

    internal void StopAudiotalk(bool bCallfromStart = false)
    {
        Destroy();
        Program.MainForm.Focus();
        if (!bCallfromStart)
        {
            Program.MainForm.AudioStartStop(false);
        }
    }

    /// <summary>
    /// Returns -1 when there is no session.
    /// </summary>
    internal int CameraNumber
    {
        get
        {
            if (AudioTalk == null)
            {
                return -1;
            }
            return AudioTalk.CameraNumber;
        }
    }

    public bool IsConnected
    {
        get { return AudioTalk != null && AudioTalk.IsConnected; }
    }

    public void UpdateContextUI()
    {
        if (_frmAudioTalk != null && IsFormAudioTalkVisible)
        {
            _frmAudioTalk.UpdateContextUI();
        }
    }

    public bool IsFormAudioTalkVisible
    {
        get { return _frmAudioTalk != null && _frmAudioTalk.Visible; }
    }
}
