/*
 * Wraps a COM AudioTalk object so a caller can open and close two-way audio with one camera on a
 * server. The constructor copies the server's remote address and live port into the COM object,
 * and most properties pass straight through to it. StartAudioTalk and StopAudioTalk call into the
 * COM object and then raise AudioTalkStarted or AudioTalkStopped with the server and camera
 * number. Dispose stops the talk, releases the COM object and clears the field, after which the
 * start and stop methods do nothing.
 */
using System;
using System.Runtime.InteropServices;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using ATLLIVEFEEDCLIENTLib;

namespace VIGILClient.VIGILCom.VigilCommon;

#region CAudioTalk Class

public class CAudioTalk : IDisposable
{
    /// <summary>
    /// Created with the instance and owned by it; Dispose(true) releases it and sets it to null,
    /// which is the state the start and stop methods check for.
    /// </summary>
    ATLLIVEFEEDCLIENTLib.AudioTalk ATLAudioTalk = new ATLLIVEFEEDCLIENTLib.AudioTalkClass();

    public bool IsDisposed { get; private set; }

    public CServer Server { get; set; }

    public string ATLServer
    {
        get { return ATLAudioTalk.Server; }
        set { ATLAudioTalk.Server = value; }
    }

    /// <summary>
    /// Kept here, not in the COM object; StartAudioTalk overwrites it with the camera number it is
    /// given, so events report the last started camera.
    /// </summary>
    public int CameraNumber { get; set; }

    public int Port
    {
        get { return ATLAudioTalk.Port; }
        set { ATLAudioTalk.Port = value; }
    }

    public bool IsConnected
    {
        // True only when ErrorCode is 0 or 2; any other code reads as not connected.
        get
        {
            bool returnValue = false;
            if ((ErrorCode == 0) || (ErrorCode == 2))
            {
                returnValue = true;
            }

            return returnValue;
        }
    }

    public int ErrorCode
    {
        get { return ATLAudioTalk.ErrorCode; }
    }

    public string ErrorDescription
    {
        get { return ATLAudioTalk.ErrorDescription; }
    }

    public int MicVolume
    {
        get { return ATLAudioTalk.VolumeMic; }
        set { ATLAudioTalk.VolumeMic = value; }
    }

    public int SpeakerVolume
    {
        get { return ATLAudioTalk.VolumeSpeaker; }
        set { ATLAudioTalk.VolumeSpeaker = value; }
    }

    public bool IsMute
    {
        get { return ATLAudioTalk.Mute; }
        set { ATLAudioTalk.Mute = value; }
    }

    public bool IsTalk
    {
        get { return ATLAudioTalk.Talk; }
        set { ATLAudioTalk.Talk = value; }
    }

    public bool IsMuteOnTalk
    {
        get { return ATLAudioTalk.MuteOnTalk; }
        set { ATLAudioTalk.MuteOnTalk = value; }
    }

    public int BufferInMillis
    {
        get { return ATLAudioTalk.BufferInMillis; }
        set { ATLAudioTalk.BufferInMillis = value; }
    }

    public int StatInput
    {
        get { return ATLAudioTalk.StatInput; }
    }

    public int StatOutput
    {
        get { return ATLAudioTalk.StatOutput; }
    }

    /// <summary>
    /// Plain stored text; nothing in this class reads or writes it.
    /// </summary>
    public string CurrentStatus { get; set; }

    #region Construction / Destruction

    /// <summary>
    /// oCServer must not be null, since its RemoteServer and its eLivePort port are read here. No
    /// audio starts until StartAudioTalk is called.
    /// </summary>
    public CAudioTalk(CServer oCServer, int intCameraNumber)
    {
        Server = oCServer;
        CameraNumber = intCameraNumber;
        ATLAudioTalk.Server = Server.RemoteServer;
        ATLAudioTalk.Port = Server.GetIPPort(VIGILClient.VIGILCom.Common.CClientServer.EnumIPPortIndex.eLivePort);
    }

    public void Dispose()
    {
        // Dispose of unmanaged resources.
        Dispose(true);

        // Suppress finalization.
        GC.SuppressFinalize(this);
    }

    ~CAudioTalk()
    {
        // Do not re-create Dispose clean-up code here.
        // Dispose(bool disposing) must be executed.
        Dispose(false);
    }


    /// <summary>
    /// Only the disposing path does work: it drops the Server reference, stops the talk, releases
    /// the COM object and marks the instance disposed. Called with false from the finalizer, it
    /// changes nothing. A second call is skipped by the IsDisposed check.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!IsDisposed)
        {
            if (disposing)
            {
                Server = null;

                if (ATLAudioTalk != null)
                {
                    // The talk is stopped before the release; unlike StopAudioTalk, this path
                    // raises no AudioTalkStopped event.
                    ATLAudioTalk.StopAudioTalk();

                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(ATLAudioTalk);
                    ATLAudioTalk = null;
                }

                GC.SuppressFinalize(this);

                IsDisposed = true;
            }
        }
    }
    #endregion

    #region Public Method
    /// <summary>
    /// The camera number is recorded first, so the event and a later StopAudioTalk report this
    /// camera. The started event fires only after the COM call returns without throwing.
    /// </summary>
    public void StartAudioTalk(int intCameraNumber, int hwnd)
    {
        CameraNumber = intCameraNumber;

        if (ATLAudioTalk != null)
        {
            ATLAudioTalk.StartAudioTalk(intCameraNumber, hwnd);
            OnAudioTalkStarted(new EventArgsAudioTalk(Server, CameraNumber));
        }
    }

    /// <summary>
    /// Raises AudioTalkStopped with the current Server and CameraNumber even if no talk was
    /// started.
    /// </summary>
    public void StopAudioTalk()
    {
        if (ATLAudioTalk != null)
        {
            ATLAudioTalk.StopAudioTalk();
            OnAudioTalkStopped(new EventArgsAudioTalk(Server, CameraNumber));
        }
    }
    #endregion

    #region Events
    /// <summary>
    /// AudioTalkStarted Event
    /// </summary>
    [field: NonSerialized]
    public event EventHandlerAudioTalk AudioTalkStarted;

    /// <summary>
    /// AudioTalkStopped Event
    /// </summary>
    [field: NonSerialized]
    public event EventHandlerAudioTalk AudioTalkStopped;

    /// <summary>
    /// OnAudioTalkStarted
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnAudioTalkStarted(EventArgsAudioTalk e)
    {
        AudioTalkStarted?.Invoke(this, e);
    }

    /// <summary>
    /// OnAudioTalkStopped
    /// </summary>
    /// <param name="e"></param>
    protected virtual void OnAudioTalkStopped(EventArgsAudioTalk e)
    {
        AudioTalkStopped?.Invoke(this, e);
    }

    #endregion

    /// <summary> 
    /// Class EventArgsAudioTalk 
    /// </summary> 
    public sealed class EventArgsAudioTalk : EventArgs
    {
        public EventArgsAudioTalk(CServer svr, int intCameraNumber)
        {
            DVR = svr;
            CameraNumber = intCameraNumber;
        }

        //DVR 
        public CServer DVR { get; set; }

        //Camera Number 
        public int CameraNumber { get; set; }

    }

    /// <summary> 
    /// Delegate EventHandlerAudioTalk 
    /// </summary> 
    public delegate void EventHandlerAudioTalk(object sender, EventArgsAudioTalk e);

}
#endregion
