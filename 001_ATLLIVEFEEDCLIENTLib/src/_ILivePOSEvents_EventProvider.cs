/*
 * Bridges the single managed LiveDataIn event to a COM connection point, using the same steps as
 * the live feed provider. The first add looks up the connection point, and each add advises a new
 * sink helper. Removing the last helper releases the connection point so the next add starts over.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace ATLLIVEFEEDCLIENTLib;

internal sealed class _ILivePOSEvents_EventProvider : _ILivePOSEvents_Event, IDisposable
{
    private IConnectionPointContainer m_ConnectionPointContainer;

    private ArrayList m_aEventSinkHelpers;

    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// The interface id comes from a fixed byte table. The lookup and the new empty list happen
    /// together, so both fields become set at once.
    /// </summary>
    private void Init()
    {
        IConnectionPoint ppCP = null;
        Guid riid = new Guid(new byte[16]
        {
            14, 206, 46, 45, 79, 15, 235, 71, 153, 64,
            57, 103, 84, 40, 210, 175
        });
        m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
        m_ConnectionPoint = ppCP;
        m_aEventSinkHelpers = new ArrayList();
    }

    /// <summary>
    /// Each add advises a separate helper, even for a repeated delegate. Advise runs before the
    /// helper is stored, so a failed Advise leaves the list unchanged.
    /// </summary>
    public void add_LiveDataIn(_ILivePOSEvents_LiveDataInEventHandler value)
    {
        bool lockTaken = false;
        try
        {
            Monitor.Enter(this, ref lockTaken);
            if (m_ConnectionPoint == null)
            {
                Init();
            }
            _ILivePOSEvents_SinkHelper sinkHelper = new _ILivePOSEvents_SinkHelper();
            int pdwCookie = 0;
            m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
            sinkHelper.m_dwCookie = pdwCookie;
            sinkHelper.m_LiveDataInDelegate = (_ILivePOSEvents_LiveDataInEventHandler)Delegate.Combine(sinkHelper.m_LiveDataInDelegate, value);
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
    /// Removes only the first helper whose delegate equals value. Count is read before RemoveAt, so
    /// a count of 1 means the list is now empty and the connection point is released.
    /// </summary>
    public void remove_LiveDataIn(_ILivePOSEvents_LiveDataInEventHandler value)
    {
        _ILivePOSEvents_SinkHelper sinkHelper;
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
                sinkHelper = (_ILivePOSEvents_SinkHelper)m_aEventSinkHelpers[index];
                if (sinkHelper.m_LiveDataInDelegate != null && sinkHelper.m_LiveDataInDelegate.Equals(value))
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
    /// The cast throws unless container implements IConnectionPointContainer.
    /// </summary>
    public _ILivePOSEvents_EventProvider(object container)
    {
        m_ConnectionPointContainer = (IConnectionPointContainer)container;
    }

    event _ILivePOSEvents_LiveDataInEventHandler _ILivePOSEvents_Event.LiveDataIn { add { add_LiveDataIn(value); } remove { remove_LiveDataIn(value); } }

    /// <summary>
    /// Unadvises all stored helpers and releases the connection point under the same lock. The
    /// container is kept, so a later add can call Init again.
    /// </summary>
    public void Dispose()
    {
        lock (this)
        {
            if (m_ConnectionPoint != null)
            {
                foreach (_ILivePOSEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
