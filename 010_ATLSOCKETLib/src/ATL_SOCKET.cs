/*
 * COM interop declarations for a socket library: event bridges, the channel coclass and the
 * dispatch interfaces it is driven through. Each event provider wraps a COM event source as a
 * connection point container. The first subscription runs Init to find the connection point. Every
 * subscription then gets its own sink helper, which is registered with Advise and kept with its
 * cookie. When the COM object calls a sink method, the helper invokes its stored delegate.
 * m_ConnectionPoint and m_aEventSinkHelpers are set together and cleared together, so after the
 * last removal or Dispose the next subscription starts over from Init.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections;

namespace ATLSOCKETLib
{
	/// <summary>
	/// Object handed to COM through Advise. When the source fires PingComplete, the call lands here
	/// and is forwarded to the single delegate this helper holds. Each subscription creates its own
	/// helper.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IIPServerPingerEvents_SinkHelper : _IIPServerPingerEvents
	{
		/// <summary>
		/// Set by add_PingComplete only after Advise returns. An event arriving before that finds
		/// null and is dropped.
		/// </summary>
		public _IIPServerPingerEvents_PingCompleteEventHandler m_PingCompleteDelegate;

		/// <summary>
		/// Cookie returned by Advise. Unadvise needs it to detach exactly this helper and no other.
		/// </summary>
		public int m_dwCookie;

		public void PingComplete(IPServerPingStatus status)
		{
			if (m_PingCompleteDelegate != null)
			{
				m_PingCompleteDelegate.Invoke(status);
			}
		}

		internal _IIPServerPingerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_PingCompleteDelegate = null;
		}
	}

	/// <summary>
	/// Turns .NET subscribe and unsubscribe on PingComplete into connection point Advise and
	/// Unadvise calls. It owns one connection point and the list of live helpers.
	/// </summary>
	internal sealed class _IIPServerPingerEvents_EventProvider : _IIPServerPingerEvents_Event, IDisposable
	{
		/// <summary>
		/// Cast in the constructor, so a source that is not a connection point container throws
		/// InvalidCastException there, not at first subscription.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Helpers in subscription order. This is null whenever m_ConnectionPoint is null.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Runs lazily from add_PingComplete, and again after the last removal or Dispose has reset
		/// both fields.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
			Guid eventsGuid = new Guid(new byte[16]
			{
				236,
				252,
				55,
				162,
				218,
				229,
				80,
				76,
				175,
				52,
				93,
				172,
				12,
				7,
				63,
				85
			});
			// A failing HRESULT surfaces as an exception before either field is assigned, so the
			// next add tries Init again.
			m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)(object)connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Synchronized locks on this instance, the same monitor Dispose takes with lock(this), so
		/// adds, removes and Dispose never interleave.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void add_PingComplete(_IIPServerPingerEvents_PingCompleteEventHandler handler)
		{
			if (m_ConnectionPoint == null)
			{
				Init();
			}
			// Adding the same handler twice creates two helpers and two Advise registrations. The
			// handler then runs twice per event, and two removes are needed to detach it.
			_IIPServerPingerEvents_SinkHelper sinkHelper = new _IIPServerPingerEvents_SinkHelper();
			int cookie = default(int);
			m_ConnectionPoint.Advise(sinkHelper, out cookie);
			sinkHelper.m_dwCookie = cookie;
			sinkHelper.m_PingCompleteDelegate = handler;
			m_aEventSinkHelpers.Add(sinkHelper);
		}

		/// <summary>
		/// Detaches the earliest helper whose delegate equals the handler. With no subscriptions or
		/// an unknown handler, it returns without touching COM.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void remove_PingComplete(_IIPServerPingerEvents_PingCompleteEventHandler handler)
		{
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
			_IIPServerPingerEvents_SinkHelper sinkHelper;
			while (true)
			{
				sinkHelper = (_IIPServerPingerEvents_SinkHelper)m_aEventSinkHelpers[index];
				// Delegate.Equals compares target and method, so an equal delegate built
				// separately from the same method still matches.
				if (sinkHelper.m_PingCompleteDelegate != null && sinkHelper.m_PingCompleteDelegate.Equals(handler))
				{
					break;
				}
				index++;
				if (index >= count)
				{
					return;
				}
			}
			// The helper is taken out of the list before Unadvise, so an exception from Unadvise
			// leaves it unlisted.
			m_aEventSinkHelpers.RemoveAt(index);
			m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
			// count was read before RemoveAt. For example, count 1 means the list is now empty:
			// the connection point is released and both fields are nulled, so a later add re-runs
			// Init.
			if (count <= 1)
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}

		/// <summary>
		/// Only stores the source. No COM call happens until the first subscription.
		/// </summary>
		public _IIPServerPingerEvents_EventProvider(object eventSource)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)eventSource;
		}

		/// <summary>
		/// Routes += and -= on the interface event to the synchronized methods above.
		/// </summary>
		event _IIPServerPingerEvents_PingCompleteEventHandler _IIPServerPingerEvents_Event.PingComplete { add { add_PingComplete(value); } remove { remove_PingComplete(value); } }

		/// <summary>
		/// Unadvises every sink still added, releases the connection point and suppresses
		/// finalization.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Each remaining cookie is unadvised in list order. The list is then dropped
					// whole, not emptied item by item.
					int count = m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						_IIPServerPingerEvents_SinkHelper sinkHelper = (_IIPServerPingerEvents_SinkHelper)m_aEventSinkHelpers[index];
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			// Runs even when nothing was subscribed.
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Sink for the socket events. A helper gets only one of its two delegates, so the other
	/// event's call is ignored by its null check.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IIPSocketEvents_SinkHelper : _IIPSocketEvents
	{
		public _IIPSocketEvents_StatusChangedEventHandler m_StatusChangedDelegate;

		public _IIPSocketEvents_ProgressEventHandler m_ProgressDelegate;

		public int m_dwCookie;

		public void StatusChanged(string status)
		{
			if (m_StatusChangedDelegate != null)
			{
				m_StatusChangedDelegate.Invoke(status);
			}
		}

		/// <summary>
		/// Forwards current, total and state unchanged.
		/// </summary>
		public void Progress(int current, int total, int state)
		{
			if (m_ProgressDelegate != null)
			{
				m_ProgressDelegate.Invoke(current, total, state);
			}
		}

		internal _IIPSocketEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_StatusChangedDelegate = null;
			m_ProgressDelegate = null;
		}
	}

	/// <summary>
	/// Same pattern as the pinger provider, but StatusChanged and Progress share one connection
	/// point and one helper list.
	/// </summary>
	internal sealed class _IIPSocketEvents_EventProvider : _IIPSocketEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds helpers of both kinds, so the count &lt;= 1 test in either remove counts both.
		/// Example: with one StatusChanged and one Progress subscription, removing Progress sees
		/// count 2 and keeps the connection point. Removing StatusChanged afterwards sees count 1
		/// and releases it.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
			Guid eventsGuid = new Guid(new byte[16]
			{
				45,
				176,
				116,
				152,
				139,
				158,
				73,
				68,
				170,
				226,
				77,
				208,
				32,
				96,
				200,
				39
			});
			m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)(object)connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void add_StatusChanged(_IIPSocketEvents_StatusChangedEventHandler handler)
		{
			if (m_ConnectionPoint == null)
			{
				Init();
			}
			_IIPSocketEvents_SinkHelper sinkHelper = new _IIPSocketEvents_SinkHelper();
			int cookie = default(int);
			m_ConnectionPoint.Advise(sinkHelper, out cookie);
			sinkHelper.m_dwCookie = cookie;
			sinkHelper.m_StatusChangedDelegate = handler;
			m_aEventSinkHelpers.Add(sinkHelper);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void remove_StatusChanged(_IIPSocketEvents_StatusChangedEventHandler handler)
		{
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
			_IIPSocketEvents_SinkHelper sinkHelper;
			while (true)
			{
				sinkHelper = (_IIPSocketEvents_SinkHelper)m_aEventSinkHelpers[index];
				// Only helpers made by add_StatusChanged can match, since Progress helpers keep a
				// null status delegate.
				if (sinkHelper.m_StatusChangedDelegate != null && sinkHelper.m_StatusChangedDelegate.Equals(handler))
				{
					break;
				}
				index++;
				if (index >= count)
				{
					return;
				}
			}
			m_aEventSinkHelpers.RemoveAt(index);
			m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
			if (count <= 1)
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void add_Progress(_IIPSocketEvents_ProgressEventHandler handler)
		{
			if (m_ConnectionPoint == null)
			{
				Init();
			}
			_IIPSocketEvents_SinkHelper sinkHelper = new _IIPSocketEvents_SinkHelper();
			int cookie = default(int);
			m_ConnectionPoint.Advise(sinkHelper, out cookie);
			sinkHelper.m_dwCookie = cookie;
			sinkHelper.m_ProgressDelegate = handler;
			m_aEventSinkHelpers.Add(sinkHelper);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void remove_Progress(_IIPSocketEvents_ProgressEventHandler handler)
		{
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
			_IIPSocketEvents_SinkHelper sinkHelper;
			while (true)
			{
				sinkHelper = (_IIPSocketEvents_SinkHelper)m_aEventSinkHelpers[index];
				// Only helpers made by add_Progress can match, since StatusChanged helpers keep a
				// null progress delegate.
				if (sinkHelper.m_ProgressDelegate != null && sinkHelper.m_ProgressDelegate.Equals(handler))
				{
					break;
				}
				index++;
				if (index >= count)
				{
					return;
				}
			}
			m_aEventSinkHelpers.RemoveAt(index);
			m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
			if (count <= 1)
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}

		public _IIPSocketEvents_EventProvider(object eventSource)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)eventSource;
		}

		event _IIPSocketEvents_StatusChangedEventHandler _IIPSocketEvents_Event.StatusChanged { add { add_StatusChanged(value); } remove { remove_StatusChanged(value); } }

		event _IIPSocketEvents_ProgressEventHandler _IIPSocketEvents_Event.Progress { add { add_Progress(value); } remove { remove_Progress(value); } }

		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Unadvises helpers of both kinds.
					foreach (_IIPSocketEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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

	/// <summary>
	/// CoClass lets C# code write new Channel(), which creates a ChannelClass instance and returns
	/// this interface.
	/// </summary>
	[ComImport]
	[Guid("BAFE6BA0-5C61-4553-AD9E-36D2EAA0978A")]
	[CoClass(typeof(ChannelClass))]
	public interface Channel : IChannel
	{
	}

	/// <summary>
	/// Creating this ComImport class activates the COM class registered under its Guid. Every
	/// extern member is implemented by the runtime as a call into that object.
	/// </summary>
	[Guid("8D7FE1D5-1BC8-4D0C-8E2B-9C43B9D33805")]
	[TypeLibType(2)]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	public class ChannelClass : IChannel, Channel
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual bool Connect([In][MarshalAs(UnmanagedType.BStr)] string sHostAddress, [In] int nHostPort);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Attach([In] int hSocket, [In] bool bLookupHostName = true);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void Close();

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual bool IsConnected([In][MarshalAs(UnmanagedType.BStr)] string sHostAddress = "", [In] int nHostPort = 0, [In] bool bTestSocket = true);

		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual bool PostChannelMessage([In][MarshalAs(UnmanagedType.BStr)] string sMsg);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void PostLocalMessage([In][MarshalAs(UnmanagedType.BStr)] string sMsg);

		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public extern virtual string GetChannelMessage([In] int nTimeout, [In] bool bNoRemove = false);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public extern virtual void RaiseNotification();

		/// <summary>
		/// Seconds Connect waits for the host.
		/// </summary>
		[DispId(9)]
		public extern virtual int Timeout { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
	}

	/// <summary>
	/// Flag value 4160 combines FDual and FDispatchable, so calls may go through the vtable or
	/// through IDispatch by DispId. The Guid is the same as Channel's, so both name one COM
	/// interface.
	/// </summary>
	[ComImport]
	[Guid("BAFE6BA0-5C61-4553-AD9E-36D2EAA0978A")]
	[TypeLibType(4160)]
	public interface IChannel
	{
		[DispId(1)]
		bool Connect([In][MarshalAs(UnmanagedType.BStr)] string sHostAddress, [In] int nHostPort);

		[DispId(2)]
		void Attach([In] int hSocket, [In] bool bLookupHostName = true);

		[DispId(3)]
		void Close();

		[DispId(4)]
		bool IsConnected([In][MarshalAs(UnmanagedType.BStr)] string sHostAddress = "", [In] int nHostPort = 0, [In] bool bTestSocket = true);

		[DispId(5)]
		bool PostChannelMessage([In][MarshalAs(UnmanagedType.BStr)] string sMsg);

		[DispId(6)]
		void PostLocalMessage([In][MarshalAs(UnmanagedType.BStr)] string sMsg);

		[DispId(7)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetChannelMessage([In] int nTimeout, [In] bool bNoRemove = false);

		[DispId(8)]
		void RaiseNotification();

		[DispId(9)]
		int Timeout { get; set; }
	}

	/// <summary>
	/// For a dual ComImport interface the vtable follows declaration order, so members must not be
	/// reordered. Optional parameters are filled by the caller's compiler: Start() with no
	/// arguments passes 5, true, 5 and 100.
	/// </summary>
	[Guid("5A01B78D-1528-4382-B460-5A7839BFDA5B")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IIPServerPinger
	{
		[DispId(1)]
		void Start([In] int nInitialThreadPoolSize = 5, [In] bool bThreadPoolCanGrow = true, [In] int nMaxTasksPerThread = 5, [In] int nMaxThreadPoolSize = 100);

		[DispId(2)]
		void Stop();

		[DispId(3)]
		void AddServer([In][MarshalAs(UnmanagedType.BStr)] string sIP, [In] int nPort, [In] int nPingingIntervalSeconds = 60, [In] int nNumAttempts = 1);

		[DispId(4)]
		void RemoveServer([In][MarshalAs(UnmanagedType.BStr)] string sIP, [In] int nPort);

		[DispId(5)]
		void RemoveAllServers();

		[DispId(6)]
		bool IsServerOnline([In][MarshalAs(UnmanagedType.BStr)] string sIP, [In] int nPort);

		[DispId(7)]
		void Lock();

		[DispId(8)]
		void Unlock();

		/// <summary>
		/// The status object comes back as an interface pointer. Its properties are read through
		/// IIPServerPingStatus.
		/// </summary>
		[DispId(9)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPServerPingStatus GetServerStatus([In][MarshalAs(UnmanagedType.BStr)] string sIP, [In] int nPort);
	}

	/// <summary>
	/// The state of one pinged server, as PingComplete and GetServerStatus hand it over. The type
	/// library's interface id is not in the tree, so it is declared as a dispatch interface under
	/// IDispatch's id: the cast to it succeeds, and each property is bound late by its name.
	/// </summary>
	[ComImport]
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IIPServerPingStatus
	{
		/// <summary>
		/// Read by name through IDispatch, as are Port and Online.
		/// </summary>
		string IP { [return: MarshalAs(UnmanagedType.BStr)] get; }

		int Port { get; }

		bool Online { get; }
	}

	/// <summary>
	/// Adds no members. It is the type named by the PingComplete event and by GetServerStatus.
	/// </summary>
	[ComImport]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IPServerPingStatus : IIPServerPingStatus
	{
	}

	/// <summary>
	/// DispIds are not in declaration order, for example Cancel is 8 and the Timeout property is 2.
	/// Dispatch callers bind by DispId, while vtable callers depend on the order written here.
	/// </summary>
	[Guid("3B32CE23-534A-4C33-BBE9-06EB4FCC851D")]
	[TypeLibType(4160)]
	[ComImport]
	public interface IIPSocket
	{
		[DispId(1)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string Connect([In][MarshalAs(UnmanagedType.BStr)] string bstrServer, [In] int nPort, [In][MarshalAs(UnmanagedType.BStr)] string bstrRequest, [In] bool bShowStatus = false, [In] bool bShowError = false);

		[DispId(8)]
		void Cancel();

		[DispId(9)]
		bool TestConnect([In][MarshalAs(UnmanagedType.BStr)] string sHostAddress, [In] int nHostPort);

		[DispId(11)]
		void QueueAsyncRequest([In][MarshalAs(UnmanagedType.BStr)] string bstrServer, [In] int nPort, [In][MarshalAs(UnmanagedType.BStr)] string bstrRequest);

		[DispId(12)]
		void SetCustomConnectFailedMessage([In][MarshalAs(UnmanagedType.BStr)] string bstrMessage);

		[DispId(13)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string ParserXMLFromWebReg([In][MarshalAs(UnmanagedType.BStr)] string bstrServer, [In] int nPort, [In][MarshalAs(UnmanagedType.BStr)] string bstrSendData);

		[DispId(14)]
		void EnableWaitPing([In] bool bEnabled, [In] int nPingIntervalMillis, [In] int nMaxPingFailures);

		[DispId(2)]
		int Timeout { get; set; }

		[DispId(3)]
		bool ShowProgressWnd { get; set; }

		[DispId(4)]
		bool STStyleProgress { get; set; }

		[DispId(5)]
		bool SilentProgress { get; set; }

		[DispId(6)]
		int ErrorCode { get; }

		[DispId(7)]
		string ServerDescription { get; set; }

		[DispId(10)]
		bool Cancelled { get; }

		/// <summary>Whether the socket keeps the caller's window messages flowing while it waits.</summary>
		[DispId(15)]
		bool PumpMessages { get; set; }
	}

	/// <summary>
	/// Result codes that IIPSocket.ErrorCode reports; zero is success.
	/// </summary>
	public enum eSocketErrors
	{
		/// <summary>
		/// The only named code. Any other ErrorCode value arrives as an unnamed integer.
		/// </summary>
		IP_SUCCESS = 0
	}
}
