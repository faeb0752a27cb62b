/*
 * Connects C# event subscribers to the native object's event source by finding its connection
 * point. The constructor only stores the object as a connection point container. The connection
 * point and the list of sink helpers stay null until Init runs.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace ATLREQUESTLib
{
	internal sealed partial class _IRequestEvents_EventProvider : _IRequestEvents_Event, IDisposable
	{
		#region Helper methods

		private void Init()
		{
			IConnectionPoint pCP = null ;

			// The 16 bytes form the interface ID whose connection point is looked up in the
			// container.
			Guid g = new Guid(new byte[] {	(byte)0x5a, (byte)0x4a, (byte)0x3c, (byte)0x31, (byte)0x0f, 
				(byte)0x23, (byte)0x2a, (byte)0x4f, (byte)0xbe, (byte)0xe0, (byte)0x12,
				(byte)0x46, (byte)0xb8, (byte)0x8f, (byte)0xba, (byte)0xcc } ) ;
	
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP) ;

			// The connection point is kept so that sinks can be attached to it later. The empty
			// list is created here to hold those sink helpers.
			m_ConnectionPoint = (IConnectionPoint)pCP;
			m_aEventSinkHelpers = new ArrayList();
		}
		#endregion

		public _IRequestEvents_EventProvider(object pContainer)
		{   
			// If the object does not implement IConnectionPointContainer, this cast throws
			// InvalidCastException.
			m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
		}

		public void Dispose() 
		{
			// Runs the finalization cleanup right away through reflection. Suppressing
			// finalization afterwards stops the garbage collector from running it again.
			typeof(_IRequestEvents_EventProvider)
				.GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(this, null);
			GC.SuppressFinalize(this);
		}

		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
	}
}
