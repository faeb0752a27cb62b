/*
 * Exposes a COM audio talk object through the same pattern. The AudioTalk interface can be created
 * with new through its CoClass, and every extern member is forwarded to the COM object by DispId.
 * Server and Port are properties here, while StartAudioTalk takes only a camera number and a
 * window handle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATLLIVEFEEDCLIENTLib;

[ComImport]
[Guid("4E9F7E76-86B5-4E7B-8BA6-01972A118442")]
[CoClass(typeof(AudioTalkClass))]
public interface AudioTalk : IAudioTalk
{
}

[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType((short)2)]
[Guid("93C93B33-E412-4A84-8AFA-DF0DD8F14326")]
public class AudioTalkClass : IAudioTalk, AudioTalk
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    public extern virtual void StartAudioTalk(int nCamera, int hWnd);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    public extern virtual void StopAudioTalk();

    /// <summary>
    /// StartAudioTalkEx is DispId 15, after the property ids 3 to 14. Its two IntPtr arguments
    /// cross as raw pointer values, with no managed marshaling of what they point to.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(15)]
    public extern virtual void StartAudioTalkEx(int nCamera, int hWnd, IntPtr fromCameraFunc, IntPtr toCameraFunc);

    [DispId(3)]
    public virtual extern string Server { get; set; }

    [DispId(4)]
    public virtual extern int Port { get; set; }

    /// <summary>
    /// ErrorCode and ErrorDescription, like StatInput and StatOutput, have no setter, so only the
    /// COM object changes them.
    /// </summary>
    [DispId(5)]
    public virtual extern int ErrorCode { get; }

    [DispId(6)]
    public virtual extern string ErrorDescription { get; }

    [DispId(7)]
    public virtual extern int VolumeMic { get; set; }

    [DispId(8)]
    public virtual extern int VolumeSpeaker { get; set; }

    [DispId(9)]
    public virtual extern bool Mute { get; set; }

    [DispId(10)]
    public virtual extern bool Talk { get; set; }

    [DispId(11)]
    public virtual extern bool MuteOnTalk { get; set; }

    [DispId(12)]
    public virtual extern int BufferInMillis { get; set; }

    [DispId(13)]
    public virtual extern int StatInput { get; }

    [DispId(14)]
    public virtual extern int StatOutput { get; }
}
