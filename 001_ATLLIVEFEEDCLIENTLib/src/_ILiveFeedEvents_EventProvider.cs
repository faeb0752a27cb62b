/*
 * Bridges three managed events to one COM connection point for the live feed event interface. The
 * first add looks up the connection point, and every add then advises a fresh sink helper and
 * stores it with its cookie. Remove finds a helper, unadvises it and, if it was the last one,
 * releases the connection point so a later add starts over. Add, remove and Dispose all hold the
 * lock on the instance.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace ATLLIVEFEEDCLIENTLib;

internal sealed class _ILiveFeedEvents_EventProvider : _ILiveFeedEvents_Event, IDisposable
{
    /// <summary>
    /// Kept from the constructor so Init can look up the connection point again after a release.
    /// </summary>
    private IConnectionPointContainer m_ConnectionPointContainer;

    /// <summary>
    /// Holds one sink helper per added handler across all three events; it is set and cleared
    /// together with m_ConnectionPoint.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// Null before the first add and again after the last remove or Dispose; add treats null as the
    /// cue to run Init.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Looks up the connection point for the interface id built from the fixed byte table, and
    /// starts an empty helper list with it.
    /// </summary>
    private void Init()
    {
        IConnectionPoint ppCP = null;
        Guid riid = new Guid(new byte[16]
        {
            177, 223, 171, 45, 197, 250, 232, 66, 158, 210,
            108, 63, 198, 152, 144, 222
        });
        m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
        m_ConnectionPoint = ppCP;
        m_aEventSinkHelpers = new ArrayList();
    }

    /// <summary>
    /// Each call advises a new sink, even for a handler already added. Adding the same delegate
    /// twice stores two helpers with two cookies, so the handler is invoked through both.
    /// </summary>
    public void add_FrameStatus(_ILiveFeedEvents_FrameStatusEventHandler value)
    {
        bool lockTaken = false;
        try
        {
            Monitor.Enter(this, ref lockTaken);
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _ILiveFeedEvents_SinkHelper sinkHelper = new _ILiveFeedEvents_SinkHelper();
            int pdwCookie = 0;
            // Advise runs before the helper is stored, so if it throws the list is unchanged and
            // the finally block still releases the lock.
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            // Combining into the null field just yields value. If value is null, the sink is still
            // advised and stored, but remove never matches a null delegate, so only Dispose
            // unadvises it.
            sinkHelper.m_FrameStatusDelegate = (_ILiveFeedEvents_FrameStatusEventHandler)Delegate.Combine(sinkHelper.m_FrameStatusDelegate, value);
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// Removes at most one helper: the first whose FrameStatus delegate equals value. A handler
    /// added twice needs two removes. Helpers carrying the other events have a null FrameStatus
    /// delegate and are skipped, and a value never added changes nothing.
    /// </summary>
    public void remove_FrameStatus(_ILiveFeedEvents_FrameStatusEventHandler value)
    {
        _ILiveFeedEvents_SinkHelper sinkHelper;
        bool lockTaken = false;
        try
        {
            Monitor.Enter(this, ref lockTaken);
            if (m_aEventSinkHelpers == null)
            {
                return;
            }
            // Count is read before RemoveAt, so count <= 1 below means the list has just become
            // empty. With one helper, count is 1 and everything is released; with three, count is
            // 3 and two helpers stay advised.
            int count = m_aEventSinkHelpers.Count;
            int index = 0;
            if (index >= count)
            {
                return;
            }
            do
            {
                sinkHelper = (_ILiveFeedEvents_SinkHelper)m_aEventSinkHelpers[index];
                if (sinkHelper.m_FrameStatusDelegate != null && sinkHelper.m_FrameStatusDelegate.Equals(value))
                {
                    m_aEventSinkHelpers.RemoveAt(index);
                    // Uses the cookie stored by add, so the COM source stops calling this helper.
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    if (count <= 1)
                    {
                        // Releasing here and nulling both fields restores the initial state, so
                        // the next add calls Init again.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    // Stops after one match, which also keeps index from running past the shortened
                    // list.
                    break;
                }
                index++;
            }
            while (index < count);
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// Same steps as add_FrameStatus, but value goes into the helper's VideoRecordStatus delegate.
    /// </summary>
    public void add_VideoRecordStatus(_ILiveFeedEvents_VideoRecordStatusEventHandler value)
    {
        bool lockTaken = false;
        try
        {
            Monitor.Enter(this, ref lockTaken);
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _ILiveFeedEvents_SinkHelper sinkHelper = new _ILiveFeedEvents_SinkHelper();
            int pdwCookie = 0;
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            sinkHelper.m_VideoRecordStatusDelegate = (_ILiveFeedEvents_VideoRecordStatusEventHandler)Delegate.Combine(sinkHelper.m_VideoRecordStatusDelegate, value);
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// Same search as remove_FrameStatus, matching on the VideoRecordStatus delegate.
    /// </summary>
    public void remove_VideoRecordStatus(_ILiveFeedEvents_VideoRecordStatusEventHandler value)
    {
        _ILiveFeedEvents_SinkHelper sinkHelper;
        bool lockTaken = false;
        try
        {
            Monitor.Enter(this, ref lockTaken);
            if (m_aEventSinkHelpers == null)
            {
                return;
            }
            int count = m_aEventSinkHelpers.Count;
            int index = 0;
            if (index >= count)
            {
                return;
            }
            do
            {
                sinkHelper = (_ILiveFeedEvents_SinkHelper)m_aEventSinkHelpers[index];
                if (sinkHelper.m_VideoRecordStatusDelegate != null && sinkHelper.m_VideoRecordStatusDelegate.Equals(value))
                {
                    m_aEventSinkHelpers.RemoveAt(index);
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    if (count <= 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
                index++;
            }
            while (index < count);
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// Same steps as add_FrameStatus, for the ConnectionFailed delegate.
    /// </summary>
    public void add_ConnectionFailed(_ILiveFeedEvents_ConnectionFailedEventHandler value)
    {
        bool lockTaken = false;
        try
        {
            Monitor.Enter(this, ref lockTaken);
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _ILiveFeedEvents_SinkHelper sinkHelper = new _ILiveFeedEvents_SinkHelper();
            int pdwCookie = 0;
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            sinkHelper.m_ConnectionFailedDelegate = (_ILiveFeedEvents_ConnectionFailedEventHandler)Delegate.Combine(sinkHelper.m_ConnectionFailedDelegate, value);
            m_aEventSinkHelpers.Add(sinkHelper);
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// Matches on the ConnectionFailed delegate. If its helper is the last of any event, the shared
    /// connection point is released.
    /// </summary>
    public void remove_ConnectionFailed(_ILiveFeedEvents_ConnectionFailedEventHandler value)
    {
        _ILiveFeedEvents_SinkHelper sinkHelper;
        bool lockTaken = false;
        try
        {
            Monitor.Enter(this, ref lockTaken);
            if (m_aEventSinkHelpers == null)
            {
                return;
            }
            int count = m_aEventSinkHelpers.Count;
            int index = 0;
            if (index >= count)
            {
                return;
            }
            do
            {
                sinkHelper = (_ILiveFeedEvents_SinkHelper)m_aEventSinkHelpers[index];
                if (sinkHelper.m_ConnectionFailedDelegate != null && sinkHelper.m_ConnectionFailedDelegate.Equals(value))
                {
                    m_aEventSinkHelpers.RemoveAt(index);
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    if (count <= 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
                index++;
            }
            while (index < count);
        }
        finally
        {
            if (lockTaken)
            {
                Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// The cast throws unless container implements IConnectionPointContainer; nothing is advised
    /// until the first add.
    /// </summary>
    public _ILiveFeedEvents_EventProvider(object container)
    {
        m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }

    /// <summary>
    /// Explicit interface events route += and -= to the add and remove methods above, which do the
    /// locking.
    /// </summary>
    event _ILiveFeedEvents_FrameStatusEventHandler _ILiveFeedEvents_Event.FrameStatus { add { add_FrameStatus(value); } remove { remove_FrameStatus(value); } }

    event _ILiveFeedEvents_VideoRecordStatusEventHandler _ILiveFeedEvents_Event.VideoRecordStatus { add { add_VideoRecordStatus(value); } remove { remove_VideoRecordStatus(value); } }

    event _ILiveFeedEvents_ConnectionFailedEventHandler _ILiveFeedEvents_Event.ConnectionFailed { add { add_ConnectionFailed(value); } remove { remove_ConnectionFailed(value); } }

    /// <summary>
    /// Unadvises every stored helper, whatever event it carries, then releases the connection
    /// point; if that is already null there is nothing to undo. The container is kept, so a later
    /// add runs Init again.
    /// </summary>
    public void Dispose()
    {
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                foreach (_ILiveFeedEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                {
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
        GC.SuppressFinalize(this);
    }
}
