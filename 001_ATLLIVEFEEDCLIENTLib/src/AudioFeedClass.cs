/*
 * Exposes a COM audio feed object to managed code. Its extern members have no managed body: the
 * runtime forwards each call to the COM object by DispId. Changing a DispId or a signature changes
 * which COM member is reached.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATLLIVEFEEDCLIENTLib;

/// <summary>
/// The CoClass attribute lets callers write new AudioFeed(), which creates an AudioFeedClass behind
/// the interface name.
/// </summary>
[ComImport]
[Guid("34737A09-CA24-4077-87BF-2E7E9D10D49C")]
[CoClass(typeof(AudioFeedClass))]
public interface AudioFeed : IAudioFeed
{
}

[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType((short)2)]
[Guid("AF4D8B9D-8254-4C1B-9340-592BF91621F7")]
public class AudioFeedClass : IAudioFeed, AudioFeed
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    public extern virtual void AudioLiveStart([In][MarshalAs(UnmanagedType.BStr)] string bstrServer, [In] int nPort, [In] tagAudioSource eAudioSource, [In] int nChannel, [In] int hWnd);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    public extern virtual void AudioLiveStop();

    [DispId(3)]
    public virtual extern int OutputVolume { get; }

    [DispId(4)]
    public virtual extern int DetectionVolume { get; set; }

    [DispId(5)]
    public virtual extern int PrebufferInMillis { get; set; }
}
