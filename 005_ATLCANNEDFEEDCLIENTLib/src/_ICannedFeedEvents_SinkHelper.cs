/*
 * Adapts the canned feed's COM event interface to .NET delegates. Each of the fourteen event
 * methods checks its own delegate field and, when it is set, calls it with the arguments
 * unchanged. When that field is null the call does nothing, so an instance with only one delegate
 * set ignores every other event. The fields are public, so other code sets the delegates and
 * m_dwCookie directly.
 */
using System;
using System.Runtime.InteropServices;

namespace ATLCANNEDFEEDCLIENTLib;

/// <summary>
/// Receives the canned feed's COM event calls from the connection point and forwards each to the
/// matching delegate; the provider advises one instance per added handler.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class _ICannedFeedEvents_SinkHelper : _ICannedFeedEvents
{
    /// <summary>
    /// One delegate per event method; each starts null and only the matching method reads it.
    /// </summary>
    public _ICannedFeedEvents_FrameStatusEventHandler m_FrameStatusDelegate;

    public _ICannedFeedEvents_CueToTimestampEventHandler m_CueToTimestampDelegate;

    public _ICannedFeedEvents_FrameErrorEventHandler m_FrameErrorDelegate;

    public _ICannedFeedEvents_ExportFrameStatusEventHandler m_ExportFrameStatusDelegate;

    public _ICannedFeedEvents_FeedInitializedEventHandler m_FeedInitializedDelegate;

    public _ICannedFeedEvents_AllFramesCached2DiskEventHandler m_AllFramesCached2DiskDelegate;

    public _ICannedFeedEvents_ExportEndedEventHandler m_ExportEndedDelegate;

    public _ICannedFeedEvents_DiskCacheFullEventHandler m_DiskCacheFullDelegate;

    public _ICannedFeedEvents_DiskCacheCachingEventHandler m_DiskCacheCachingDelegate;

    public _ICannedFeedEvents_ExportProgressChangedEventHandler m_ExportProgressChangedDelegate;

    public _ICannedFeedEvents_VideoRecordStatusEventHandler m_VideoRecordStatusDelegate;

    public _ICannedFeedEvents_ConnectionFailedEventHandler m_ConnectionFailedDelegate;

    public _ICannedFeedEvents_OutputRawFrameReceivedEventHandler m_OutputRawFrameReceivedDelegate;

    public _ICannedFeedEvents_OutputDecodedFrameReceivedEventHandler m_OutputDecodedFrameReceivedDelegate;

    /// <summary>
    /// Starts at 0, and no method of this class reads or changes it; other code keeps its value
    /// here.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// Event methods like this one carry no arguments and return nothing, so they only notify the
    /// delegate.
    /// </summary>
    public void FrameStatus()
    {
        if (m_FrameStatusDelegate != null)
            m_FrameStatusDelegate();
    }

    /// <summary>
    /// The timestamp is passed on as received, with no conversion of time zone or kind.
    /// </summary>
    public void CueToTimestamp(DateTime dtTimestamp)
    {
        if (m_CueToTimestampDelegate != null)
            m_CueToTimestampDelegate(dtTimestamp);
    }

    public void FrameError()
    {
        if (m_FrameErrorDelegate != null)
            m_FrameErrorDelegate();
    }

    public void ExportFrameStatus()
    {
        if (m_ExportFrameStatusDelegate != null)
            m_ExportFrameStatusDelegate();
    }

    public void FeedInitialized()
    {
        if (m_FeedInitializedDelegate != null)
            m_FeedInitializedDelegate();
    }

    public void AllFramesCached2Disk()
    {
        if (m_AllFramesCached2DiskDelegate != null)
            m_AllFramesCached2DiskDelegate();
    }

    public void ExportEnded()
    {
        if (m_ExportEndedDelegate != null)
            m_ExportEndedDelegate();
    }

    public void DiskCacheFull()
    {
        if (m_DiskCacheFullDelegate != null)
            m_DiskCacheFullDelegate();
    }

    public void DiskCacheCaching()
    {
        if (m_DiskCacheCachingDelegate != null)
            m_DiskCacheCachingDelegate();
    }

    /// <summary>
    /// Both counts are forwarded as given; this class neither checks that the current frame is
    /// within the total nor computes a percentage.
    /// </summary>
    public void ExportProgressChanged(int nCurrentFrameNumber, int nFeedTotalFrames)
    {
        if (m_ExportProgressChangedDelegate != null)
            m_ExportProgressChangedDelegate(nCurrentFrameNumber, nFeedTotalFrames);
    }

    /// <summary>
    /// The status and the output path reach the delegate as given; a null path is passed on
    /// unchanged.
    /// </summary>
    public void VideoRecordStatus(EnumVideoRecordStatus eStatus, string outFilePath)
    {
        if (m_VideoRecordStatusDelegate != null)
            m_VideoRecordStatusDelegate(eStatus, outFilePath);
    }

    public void ConnectionFailed()
    {
        if (m_ConnectionFailedDelegate != null)
            m_ConnectionFailedDelegate();
    }

    /// <summary>
    /// All five values are forwarded as plain ints; this class does not interpret data or
    /// dataLength.
    /// </summary>
    public void OutputRawFrameReceived(int codecType, int frameType, int frameNumber, int data, int dataLength)
    {
        if (m_OutputRawFrameReceivedDelegate != null)
            m_OutputRawFrameReceivedDelegate(codecType, frameType, frameNumber, data, dataLength);
    }

    public void OutputDecodedFrameReceived(int imageWidth, int imageHeight, int data, int dataLength)
    {
        if (m_OutputDecodedFrameReceivedDelegate != null)
            m_OutputDecodedFrameReceivedDelegate(imageWidth, imageHeight, data, dataLength);
    }

    /// <summary>
    /// Internal, so only code in this assembly creates sinks; the assignments restate the defaults,
    /// leaving every event ignored until a delegate is set.
    /// </summary>
    internal _ICannedFeedEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_FrameStatusDelegate = null;
        m_CueToTimestampDelegate = null;
        m_FrameErrorDelegate = null;
        m_ExportFrameStatusDelegate = null;
        m_FeedInitializedDelegate = null;
        m_AllFramesCached2DiskDelegate = null;
        m_ExportEndedDelegate = null;
        m_DiskCacheFullDelegate = null;
        m_DiskCacheCachingDelegate = null;
        m_ExportProgressChangedDelegate = null;
        m_VideoRecordStatusDelegate = null;
        m_ConnectionFailedDelegate = null;
        m_OutputRawFrameReceivedDelegate = null;
        m_OutputDecodedFrameReceivedDelegate = null;
    }
}
