/*
 * Hidden class that implements _IRequestEvents and holds an int cookie for its connection.
 */
using System.Runtime.InteropServices;

namespace ATLREQUESTLib
{
	[ClassInterface(ClassInterfaceType.None),
		TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IRequestEvents_SinkHelper : _IRequestEvents
	{
		internal _IRequestEvents_SinkHelper()
		{
			// The cookie is 0 until it is assigned.
			m_dwCookie = 0;
		}

		public int m_dwCookie;
	}
}
