/*
 * Receives calls from the COM event source and forwards each one to its delegate when that
 * delegate is set. The provider advises one helper per added handler and sets just one of the
 * three delegates, so each helper ignores the other two events. m_dwCookie keeps the Advise cookie
 * needed to unadvise the helper.
 */
using System.Runtime.InteropServices;

namespace ATLLIVEFEEDCLIENTLib;

[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class _ILiveFeedEvents_SinkHelper : _ILiveFeedEvents
{
    public _ILiveFeedEvents_FrameStatusEventHandler m_FrameStatusDelegate;

    public _ILiveFeedEvents_VideoRecordStatusEventHandler m_VideoRecordStatusDelegate;

    public _ILiveFeedEvents_ConnectionFailedEventHandler m_ConnectionFailedDelegate;

    /// <summary>
    /// Zero until the provider stores the cookie returned by Advise.
    /// </summary>
    public int m_dwCookie;

    public void FrameStatus()
    {
        if (m_FrameStatusDelegate != null)
        {
            m_FrameStatusDelegate();
            return;
        }
    }

    public void VideoRecordStatus(EnumVideoRecordStatus status, string message)
    {
        if (m_VideoRecordStatusDelegate != null)
        {
            m_VideoRecordStatusDelegate(status, message);
            return;
        }
    }

    public void ConnectionFailed()
    {
        if (m_ConnectionFailedDelegate != null)
        {
            m_ConnectionFailedDelegate();
            return;
        }
    }

    internal _ILiveFeedEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_FrameStatusDelegate = null;
        m_VideoRecordStatusDelegate = null;
        m_ConnectionFailedDelegate = null;
    }
}
