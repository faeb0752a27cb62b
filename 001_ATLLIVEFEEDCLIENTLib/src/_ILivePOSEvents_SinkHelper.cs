/*
 * Receives LiveDataIn calls from the COM source and invokes the stored delegate, doing nothing
 * when none is set. The provider sets m_dwCookie after Advise.
 */
using System.Runtime.InteropServices;

namespace ATLLIVEFEEDCLIENTLib;

[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class _ILivePOSEvents_SinkHelper : _ILivePOSEvents
{
    public _ILivePOSEvents_LiveDataInEventHandler m_LiveDataInDelegate;

    public int m_dwCookie;

    public void LiveDataIn()
    {
        if (m_LiveDataInDelegate != null)
        {
            m_LiveDataInDelegate();
            return;
        }
    }

    internal _ILivePOSEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_LiveDataInDelegate = null;
    }
}
