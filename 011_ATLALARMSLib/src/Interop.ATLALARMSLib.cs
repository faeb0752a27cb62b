/*
 * Declares managed bindings for a COM alarm library: interfaces and coclasses for alarms and an
 * alarm manager, with their enums and constants, plus the plumbing that turns the manager's COM
 * events into .NET events. When managed code subscribes to AlarmReceived, AlarmGenerated or
 * ThumbnailReceived, the runtime routes the add through _IAlarmManagerEvents_EventProvider. The
 * provider finds the manager's connection point, creates one sink helper per handler and advises
 * it with the server. The server then calls that sink, which forwards the Alarm to its stored
 * delegate. Removing the last handler, or disposing the provider, unadvises the sinks and releases
 * the connection point, so the next subscription connects again from scratch.
 */
using System;

namespace ATLALARMSLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Sink object handed to the COM server through Advise. It implements the dispatch event
    /// interface, so the server's calls for each event land on the matching method here.
    /// ClassInterface None exposes only that interface to COM.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IAlarmManagerEvents_SinkHelper : _IAlarmManagerEvents {
        
        /// <summary>
        /// The provider's add methods set exactly one of these three delegate fields on each
        /// helper. Each helper therefore forwards a single event kind and ignores the other two.
        /// </summary>
        public _IAlarmManagerEvents_AlarmReceivedEventHandler m_AlarmReceivedDelegate;
        
        public _IAlarmManagerEvents_AlarmGeneratedEventHandler m_AlarmGeneratedDelegate;
        
        public _IAlarmManagerEvents_ThumbnailReceivedEventHandler m_ThumbnailReceivedDelegate;
        
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this helper. Remove and Dispose pass it
        /// back to Unadvise. The add methods store it before the helper is added to the provider's
        /// list.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Called by the server when an alarm is received. A helper registered for a different
        /// event has a null field here and drops the call without effect.
        /// </summary>
        public void AlarmReceived(Alarm a) {
            if ((this.m_AlarmReceivedDelegate != null)) {
                this.m_AlarmReceivedDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Same forwarding as AlarmReceived, but for the generated-alarm notification. Helpers
        /// advised for other events do nothing here.
        /// </summary>
        public void AlarmGenerated(Alarm a) {
            if ((this.m_AlarmGeneratedDelegate != null)) {
                this.m_AlarmGeneratedDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Forwards the thumbnail notification with its Alarm only if this helper was registered
        /// for ThumbnailReceived.
        /// </summary>
        public void ThumbnailReceived(Alarm a) {
            if ((this.m_ThumbnailReceivedDelegate != null)) {
                this.m_ThumbnailReceivedDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only the provider in this assembly creates helpers. A helper starts with a
        /// zero cookie and no delegate, and becomes useful only after an add method advises it and
        /// fills one field.
        /// </summary>
        internal _IAlarmManagerEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_AlarmReceivedDelegate = null;
            this.m_AlarmGeneratedDelegate = null;
            this.m_ThumbnailReceivedDelegate = null;
        }
    }

    internal sealed partial class _IAlarmManagerEvents_EventProvider : _IAlarmManagerEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Obtained from the COM object in the constructor. It is read only by Init, to look up the
        /// event connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Sink helpers currently advised, one per subscribed handler, in subscription order and
        /// shared by all three events. It is null before the first add and again after the last
        /// removal or Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Connection point shared by every helper. A null value means not connected, which the add
        /// methods use as their cue to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Connects lazily: asks the container for the connection point whose interface id is built
        /// from the bytes below, then starts an empty helper list. It runs only inside an add
        /// method, under the provider's lock, when no connection point is held.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tp = null;
            // The Guid(byte[]) constructor requires exactly sixteen bytes. It reads them in the
            // Guid's in-memory layout, where the first three fields are little-endian.
            System.Guid tmp_guid = new System.Guid(new byte[] {
                    177,
                    71,
                    126,
                    93,
                    16,
                    117,
                    70,
                    70,
                    135,
                    108,
                    145,
                    150,
                    244,
                    99,
                    27,
                    72});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out tp);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tp));
            // The list is created only after the connection point is obtained, so the two fields
            // become non-null together.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes one handler. Under the provider's monitor it connects on first use, advises a
        /// fresh sink helper, records the returned cookie and the delegate, and appends the helper.
        /// Adding the same delegate twice creates two helpers and two advises, so the handler runs
        /// twice per event until it is removed twice.
        /// </summary>
        public void add_AlarmReceived(_IAlarmManagerEvents_AlarmReceivedEventHandler a) {
            bool tmp_lockTaken = false;
            try {
                // Passing the lockTaken flag lets the finally block exit the monitor only if it
                // was actually entered. Every add, remove and Dispose takes this same lock on the
                // provider.
                System.Threading.Monitor.Enter(this, ref tmp_lockTaken);
                _IAlarmManagerEvents_SinkHelper tmp_sinkHelper;
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                tmp_sinkHelper = new _IAlarmManagerEvents_SinkHelper();
                int tmp_cookie = 0;
                // Advise runs before the delegate is stored. An event reaching this helper in that
                // window finds a null field and is ignored.
                this.m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_AlarmReceivedDelegate = a;
                // The helper joins the list only after Advise succeeds. If Advise throws, nothing
                // is recorded and the finally block still releases the lock.
                this.m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally {
                if (tmp_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Unsubscribes the first helper whose AlarmReceived delegate equals the argument, using
        /// delegate equality (same target and method). A handler that was never added, or a call
        /// made while disconnected, changes nothing. Example: with two helpers, removing one sees a
        /// count of 2, unadvises it and keeps the connection. Removing the other then sees a count
        /// of 1, unadvises it, releases the connection point and clears both fields, so the next
        /// add runs Init again.
        /// </summary>
        public void remove_AlarmReceived(_IAlarmManagerEvents_AlarmReceivedEventHandler a) {
            bool tmp_lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref tmp_lockTaken);
                _IAlarmManagerEvents_SinkHelper tmp_sinkHelper;
                // A null list means the provider has never connected, or has already torn the
                // connection down.
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmp_count = this.m_aEventSinkHelpers.Count;
                    // The count is captured once. The loop never reads past the removed slot,
                    // because it breaks immediately after RemoveAt.
                    for (
                    int tmp_index = 0; (tmp_index < tmp_count); tmp_index = (tmp_index + 1)) {
                        tmp_sinkHelper = ((_IAlarmManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp_index]));
                        if (((tmp_sinkHelper.m_AlarmReceivedDelegate != null) 
                                    && tmp_sinkHelper.m_AlarmReceivedDelegate.Equals(a))) {
                            this.m_aEventSinkHelpers.RemoveAt(tmp_index);
                            this.m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            // The count is the size before removal. A value above one means
                            // helpers remain, possibly for other events, so the shared connection
                            // point is kept.
                            if ((tmp_count > 1)) { break; }
                            // Only when the removed helper was the last one is the runtime
                            // wrapper's reference to the connection point released and both fields
                            // cleared.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (tmp_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same sequence as add_AlarmGenerated's sibling add_AlarmReceived, except the delegate
        /// goes into the AlarmGenerated field. Helpers for all three events share one list and one
        /// connection point.
        /// </summary>
        public void add_AlarmGenerated(_IAlarmManagerEvents_AlarmGeneratedEventHandler a) {
            bool tmp_lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref tmp_lockTaken);
                _IAlarmManagerEvents_SinkHelper tmp_sinkHelper;
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                tmp_sinkHelper = new _IAlarmManagerEvents_SinkHelper();
                int tmp_cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_AlarmGeneratedDelegate = a;
                this.m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally {
                if (tmp_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Mirrors remove_AlarmReceived but matches only the AlarmGenerated field. Because the list
        /// is shared across events, the connection is released only when this removal leaves no
        /// helper for any event.
        /// </summary>
        public void remove_AlarmGenerated(_IAlarmManagerEvents_AlarmGeneratedEventHandler a) {
            bool tmp_lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref tmp_lockTaken);
                _IAlarmManagerEvents_SinkHelper tmp_sinkHelper;
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmp_count = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmp_index = 0; (tmp_index < tmp_count); tmp_index = (tmp_index + 1)) {
                        tmp_sinkHelper = ((_IAlarmManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp_index]));
                        if (((tmp_sinkHelper.m_AlarmGeneratedDelegate != null) 
                                    && tmp_sinkHelper.m_AlarmGeneratedDelegate.Equals(a))) {
                            this.m_aEventSinkHelpers.RemoveAt(tmp_index);
                            this.m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            if ((tmp_count > 1)) { break; }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (tmp_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same sequence as the other add methods, storing the delegate in the ThumbnailReceived
        /// field. The first subscription to any event triggers Init.
        /// </summary>
        public void add_ThumbnailReceived(_IAlarmManagerEvents_ThumbnailReceivedEventHandler a) {
            bool tmp_lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref tmp_lockTaken);
                _IAlarmManagerEvents_SinkHelper tmp_sinkHelper;
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                tmp_sinkHelper = new _IAlarmManagerEvents_SinkHelper();
                int tmp_cookie = 0;
                this.m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_ThumbnailReceivedDelegate = a;
                this.m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally {
                if (tmp_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Mirrors the other remove methods, matching only ThumbnailReceived delegates. Teardown
        /// happens only when the list held exactly one helper before removal.
        /// </summary>
        public void remove_ThumbnailReceived(_IAlarmManagerEvents_ThumbnailReceivedEventHandler a) {
            bool tmp_lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref tmp_lockTaken);
                _IAlarmManagerEvents_SinkHelper tmp_sinkHelper;
                if ((this.m_aEventSinkHelpers != null)) {
                    int tmp_count = this.m_aEventSinkHelpers.Count;
                    for (
                    int tmp_index = 0; (tmp_index < tmp_count); tmp_index = (tmp_index + 1)) {
                        tmp_sinkHelper = ((_IAlarmManagerEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp_index]));
                        if (((tmp_sinkHelper.m_ThumbnailReceivedDelegate != null) 
                                    && tmp_sinkHelper.m_ThumbnailReceivedDelegate.Equals(a))) {
                            this.m_aEventSinkHelpers.RemoveAt(tmp_index);
                            this.m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            if ((tmp_count > 1)) { break; }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (tmp_lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The runtime constructs the provider with the COM object whose events are being used. The
        /// cast throws InvalidCastException if that object does not implement
        /// IConnectionPointContainer. No connection is made until the first add.
        /// </summary>
        public _IAlarmManagerEvents_EventProvider(object a) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(a));
        }
        
        /// <summary>
        /// These explicit interface events route += and -= on _IAlarmManagerEvents_Event to the add
        /// and remove methods above.
        /// </summary>
        event _IAlarmManagerEvents_AlarmReceivedEventHandler _IAlarmManagerEvents_Event.AlarmReceived { add { add_AlarmReceived(value); } remove { remove_AlarmReceived(value); } }

        event _IAlarmManagerEvents_AlarmGeneratedEventHandler _IAlarmManagerEvents_Event.AlarmGenerated { add { add_AlarmGenerated(value); } remove { remove_AlarmGenerated(value); } }

        event _IAlarmManagerEvents_ThumbnailReceivedEventHandler _IAlarmManagerEvents_Event.ThumbnailReceived { add { add_ThumbnailReceived(value); } remove { remove_ThumbnailReceived(value); } }

        /// <summary>
        /// Unadvises every remaining helper with its cookie, releases the connection point and
        /// clears both fields, under the same lock as add and remove. A second call, or a call on a
        /// provider that never connected, skips the body because the connection point is null. A
        /// later add reconnects through Init.
        /// </summary>
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (_IAlarmManagerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers) {
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock, and runs even when nothing was connected.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Shares its GUID with IAlarm. The CoClass attribute lets C# code write new Alarm() to create
    /// an AlarmClass instance.
    /// </summary>
    [Guid("866265F6-4293-4B4E-AC9B-4427835B0D3E")]
    [CoClass(typeof(AlarmClass))]
    [ComImport()]
    public interface Alarm : IAlarm {
    }

    /// <summary>
    /// Runtime wrapper for the alarm coclass. Every member is extern with InternalCall, so each
    /// call goes to the COM object, and the DispIds must match the library's. IComparable and
    /// IGridItem here resolve to this namespace's own interfaces, which take precedence over
    /// System.IComparable inside it.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B7859DE4-0760-4E5D-BD82-0959C6A2C522")]
    [ComImport()]
    public class AlarmClass : IAlarm, Alarm, IComparable, IGridItem {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void SetCustomText([In(), Out(), MarshalAs(UnmanagedType.BStr)] ref string pNewVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void SetCustomBinary([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object pNewVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void FromRS([In(), MarshalAs(UnmanagedType.IDispatch)] object rs);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Alarm Clone();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern bool IncludesCamera([In()] int nCameraNumber);
        /// <summary>
        /// The parameter is the library's IComparable, so it accepts any COM object exposing that
        /// interface, such as another alarm.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Compare([In(), MarshalAs(UnmanagedType.Interface)] IComparable obj);
        /// <summary>
        /// Key is declared on IAlarm, IComparable and IGridItem. The latter two are implemented
        /// explicitly, so the public Key property is the IAlarm one with DispId 36.
        /// </summary>
        extern string IComparable.Key {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        extern int IGridItem.SortColumn {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        /// <summary>
        /// As with Key, IGridItem's Acknowledged is explicit, while the public property carries
        /// IAlarm's DispId 45.
        /// </summary>
        extern bool IGridItem.Acknowledged {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        extern string IGridItem.Key {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1)]
        public virtual extern decimal StartTime { get; set; }

        [DispId(2)]
        public virtual extern decimal EndTime { get; set; }

        [DispId(3)]
        public virtual extern string NewStartTime { get; set; }

        [DispId(4)]
        public virtual extern string NewEndTime { get; set; }

        [DispId(29)]
        public virtual extern EnumAlarmType AlarmType { get; set; }

        [DispId(30)]
        public virtual extern int AlarmInput { get; set; }

        /// <summary>
        /// Get-only in the binding, so managed code can read these string views but cannot assign
        /// them.
        /// </summary>
        [DispId(31)]
        public virtual extern string AlarmInputString { get; }

        [DispId(32)]
        public virtual extern string AlarmTypeString { get; }

        [DispId(33)]
        public virtual extern string CameraNumbers { get; set; }

        [DispId(34)]
        public virtual extern string GridString { get; }

        [DispId(35)]
        public virtual extern bool IsMetaData { get; set; }

        [DispId(36)]
        public virtual extern string Key { get; }

        [DispId(37)]
        public virtual extern string MetaData { get; }

        [DispId(38)]
        public virtual extern string Notes { get; set; }

        [DispId(39)]
        public virtual extern int Priority { get; set; }

        [DispId(40)]
        public virtual extern string ServerGUID { get; set; }

        [DispId(41)]
        public virtual extern string ServerIP { get; set; }

        [DispId(42)]
        public virtual extern string ServerName { get; set; }

        [DispId(43)]
        public virtual extern string ServerString { get; }

        [DispId(44)]
        public virtual extern string SiteName { get; set; }

        [DispId(45)]
        public virtual extern bool Acknowledged { get; set; }

        [DispId(46)]
        public virtual extern string CustomText { get; }
    }

    /// <summary>
    /// Abstract with only const members, so it is never instantiated. Const values are copied into
    /// calling assemblies at compile time, so changing one requires recompiling its callers.
    /// </summary>
    [Guid("C8912A22-D353-4C84-8935-2FAC32BBF562")]
    public abstract class AlarmConstants {
        
        public const int DEFAULT_ALARM_PORT = 22830;

        /// <summary>
        /// 10 * 1000000 gives 10,000,000, the number of 100-nanosecond FILETIME intervals in one
        /// second. The value fits in an int.
        /// </summary>
        public const int FILETIME_INTERVALS_PER_SECOND = (10 * 1000000);

        public const int ALARM_META_DATA_VERSION = 3;

        public const int DEFAULT_MAX_ALARM_LOG_LENGTH = 5000;

        public const int DEFAULT_ALARM_SUPPRESSION_MINUTES = 15;

        public const int THUMBNAIL_SIZE_PIXELS = 96;
    }

    /// <summary>
    /// Combines IAlarmManager with the event interface, so a variable of this type exposes both the
    /// methods and the three events. The CoClass attribute makes new AlarmManager() create an
    /// AlarmManagerClass.
    /// </summary>
    [Guid("3BC767B2-E0D9-4346-B795-F074E51865E0")]
    [CoClass(typeof(AlarmManagerClass))]
    [ComImport()]
    public interface AlarmManager : IAlarmManager, _IAlarmManagerEvents_Event {
    }

    /// <summary>
    /// ComSourceInterfaces names the outgoing event interface as a null-separated list ending in a
    /// double null. Events used on this class go through the provider declared above.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("907C958D-6746-40A8-B154-A393D0052227")]
    [ComSourceInterfaces("ATLALARMSLib._IAlarmManagerEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class AlarmManagerClass : IAlarmManager, AlarmManager, _IAlarmManagerEvents_Event {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void AddAlarm([In(), MarshalAs(UnmanagedType.Interface)] Alarm pAlarm);
        /// <summary>
        /// Optional plus DefaultParameterValue give sServerGUID an empty-string default for callers
        /// using the class, the same default the C# syntax gives on IAlarmManager.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void SuppressAlarm([In(), ComAliasName("ATLALARMSLib.EnumAlarmType")] EnumAlarmType eAlarmType, [In()] int nAlarmInput, [In(), MarshalAs(UnmanagedType.Currency)] decimal cyExpiration, [In(), MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string sServerGUID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void UnsuppressAlarm([In(), ComAliasName("ATLALARMSLib.EnumAlarmType")] EnumAlarmType eAlarmType, [In()] int nAlarmInput, [In(), MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string sServerGUID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern bool IsAlarmSuppressed([In(), MarshalAs(UnmanagedType.BStr)] string sMetaData);
        /// <summary>
        /// Returned as a bare IDispatch object, so callers cast it or use late binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Query([In(), MarshalAs(UnmanagedType.BStr)] string sFilter);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void SetPersistenceType([In(), ComAliasName("ATLALARMSLib.EnumAlarmPersistenceType")] EnumAlarmPersistenceType ePersistenceType, [In(), MarshalAs(UnmanagedType.BStr)] string sLogDataSource);
        /// <summary>
        /// UnmanagedType.Struct on an object return marshals a VARIANT, so the result can be any
        /// variant type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetSuppressedAlarms();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void ClearSuppressedAlarms();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void SaveLog();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void SaveSuppressionMetaData();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void FetchThumbnail([In(), MarshalAs(UnmanagedType.Interface)] Alarm pAlarm, [In()] int nSearchPort, [In()] int nPlaybackPort, [In(), MarshalAs(UnmanagedType.BStr)] [Optional()] [DefaultParameterValue("")] string sDialupName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern bool IsFetchingThumbnail([In(), MarshalAs(UnmanagedType.Interface)] Alarm pAlarm);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern int ConvertBMP2JPEGFile([In(), MarshalAs(UnmanagedType.BStr)] string bstrBMPFile, [In(), MarshalAs(UnmanagedType.BStr)] string bstrJPGFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void MigrateServerGUID([In(), MarshalAs(UnmanagedType.BStr)] string bstrOldGUID, [In(), MarshalAs(UnmanagedType.BStr)] string bstrNewGUID);
        /// <summary>
        /// The final bEncryptData argument can be omitted and then defaults to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void AddPullModeDVRServer([MarshalAs(UnmanagedType.BStr)] string bstrGUID, [MarshalAs(UnmanagedType.BStr)] string bstrIP, int nPort, bool bOldVersionServer, int queryIntervalMillsec, [In()] [Optional()] [DefaultParameterValue(false)] bool bEncryptData);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern void RemovePullModeDVRServer([MarshalAs(UnmanagedType.BStr)] string bstrGUID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object QueryFromDVR([In(), MarshalAs(UnmanagedType.BStr)] string drvGUID, [In(), MarshalAs(UnmanagedType.BStr)] string dvrIP, [In()] int dvrPort, [In(), MarshalAs(UnmanagedType.Interface)] Alarm pCriteria, [In()] int maxRecord, [In()] bool bEncryptData);

        /// <summary>
        /// Extern events on the coclass. The runtime implements them through the ComEventInterface
        /// mapping on _IAlarmManagerEvents_Event.
        /// </summary>
        public virtual extern event _IAlarmManagerEvents_AlarmReceivedEventHandler AlarmReceived;

        public virtual extern event _IAlarmManagerEvents_AlarmGeneratedEventHandler AlarmGenerated;

        public virtual extern event _IAlarmManagerEvents_ThumbnailReceivedEventHandler ThumbnailReceived;

        [DispId(24)]
        public virtual extern bool Listening { get; set; }

        [DispId(25)]
        public virtual extern int LogLength { get; set; }
    }

    /// <summary>
    /// Persistence modes 0 to 2, passed to SetPersistenceType along with a data source string.
    /// </summary>
    [Guid("49DD02A8-BEA7-4B89-A15F-AE94933C71B4")]
    public enum EnumAlarmPersistenceType {
        
        eAlarmPersistNone = 0,
        
        eAlarmPersistFile = 1,
        
        eAlarmPersistDB = 2,
    }

    /// <summary>
    /// Unknown is -1. atVAFirst and atVALast bound an inclusive block from 101 to 200, which holds
    /// 100 values. atNumAlarmTypes, 201, is one past atVALast and works as an exclusive upper
    /// bound.
    /// </summary>
    [Guid("FD77CCD5-F4C0-48D5-B918-A18ED21A9CC2")]
    public enum EnumAlarmType {
        
        atUnknownAlarm = -1,
        
        atDigitalInputAlarm = 0,
        
        atMotionAlarm = 1,
        
        atNetworkStatusAlarm = 2,
        
        atVPOSAlarm = 3,
        
        atANPRAlarm = 4,
        
        atVAFirst = 101,
        
        atVALast = 200,
        
        atNumAlarmTypes = 201,
    }

    [Guid("290E51A8-84F4-4337-AE67-A42DB2420735")]
    public enum EnumCustomAlarmDataType {
        
        eUnknownCustomAlarmData = -1,
        
        eJPGCustomAlarmData = 0,
    }

    /// <summary>
    /// Columns run from 0 to 9. eNumAlarmColumns, 10, equals the column count and is a bound rather
    /// than a column.
    /// </summary>
    [Guid("5FA34FAE-3C9F-4ECE-B3A3-AE09CE2D5CC5")]
    public enum EnumServerAlarmColumns {
        
        eAlarmThumbnail = 0,
        
        eServerName = 1,
        
        eAlarmType = 2,
        
        eInputNumber = 3,
        
        eCameras = 4,
        
        eAlarmStartTime = 5,
        
        eAlarmEndTime = 6,
        
        eAlarmDescription = 7,
        
        eAlarmPriority = 8,
        
        eAlarmNotes = 9,
        
        eNumAlarmColumns = 10,
    }

    /// <summary>
    /// Dual interface, callable through its vtable or through IDispatch. For a ComImport interface
    /// the declaration order fixes the vtable slots, so reordering members breaks early-bound
    /// calls.
    /// </summary>
    [Guid("866265F6-4293-4B4E-AC9B-4427835B0D3E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IAlarm {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void SetCustomText([In(), Out(), MarshalAs(UnmanagedType.BStr)] ref string pNewVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void SetCustomBinary([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object pNewVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        void FromRS([In(), MarshalAs(UnmanagedType.IDispatch)] object rs);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Alarm Clone();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        bool IncludesCamera([In()] int nCameraNumber);

        [DispId(1)]
        decimal StartTime { get; set; }

        [DispId(2)]
        decimal EndTime { get; set; }

        [DispId(3)]
        string NewStartTime { get; set; }

        [DispId(4)]
        string NewEndTime { get; set; }

        [DispId(29)]
        EnumAlarmType AlarmType { get; set; }

        [DispId(30)]
        int AlarmInput { get; set; }

        [DispId(31)]
        string AlarmInputString { get; }

        [DispId(32)]
        string AlarmTypeString { get; }

        [DispId(33)]
        string CameraNumbers { get; set; }

        [DispId(34)]
        string GridString { get; }

        [DispId(35)]
        bool IsMetaData { get; set; }

        [DispId(36)]
        string Key { get; }

        [DispId(37)]
        string MetaData { get; }

        [DispId(38)]
        string Notes { get; set; }

        [DispId(39)]
        int Priority { get; set; }

        [DispId(40)]
        string ServerGUID { get; set; }

        [DispId(41)]
        string ServerIP { get; set; }

        [DispId(42)]
        string ServerName { get; set; }

        [DispId(43)]
        string ServerString { get; }

        [DispId(44)]
        string SiteName { get; set; }

        [DispId(45)]
        bool Acknowledged { get; set; }

        [DispId(46)]
        string CustomText { get; }
    }

    /// <summary>
    /// DispIds from 0x12 onward are written in hex: 0x12 = 18, 0x13 = 19, 0x15 = 21, 0x16 = 22 and
    /// 0x17 = 23. These match the decimal DispIds on AlarmManagerClass.
    /// </summary>
    [ComImport, Guid("3BC767B2-E0D9-4346-B795-F074E51865E0"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IAlarmManager
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void AddAlarm([In, MarshalAs(UnmanagedType.Interface)] Alarm pAlarm);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void SuppressAlarm([In, ComAliasName("ATLALARMSLib.EnumAlarmType")] EnumAlarmType eAlarmType, [In] int nAlarmInput, [In, MarshalAs(UnmanagedType.Currency)] decimal cyExpiration, [In, MarshalAs(UnmanagedType.BStr)] string sServerGUID = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void UnsuppressAlarm([In, ComAliasName("ATLALARMSLib.EnumAlarmType")] EnumAlarmType eAlarmType, [In] int nAlarmInput, [In, MarshalAs(UnmanagedType.BStr)] string sServerGUID = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        bool IsAlarmSuppressed([In, MarshalAs(UnmanagedType.BStr)] string sMetaData);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Query([In, MarshalAs(UnmanagedType.BStr)] string sFilter);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void SetPersistenceType([In, ComAliasName("ATLALARMSLib.EnumAlarmPersistenceType")] EnumAlarmPersistenceType ePersistenceType, [In, MarshalAs(UnmanagedType.BStr)] string sLogDataSource);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetSuppressedAlarms();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void ClearSuppressedAlarms();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        void SaveLog();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void SaveSuppressionMetaData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(16)]
        void FetchThumbnail([In, MarshalAs(UnmanagedType.Interface)] Alarm pAlarm, [In] int nSearchPort, [In] int nPlaybackPort, [In, MarshalAs(UnmanagedType.BStr)] string sDialupName = "");
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(17)]
        bool IsFetchingThumbnail([In, MarshalAs(UnmanagedType.Interface)] Alarm pAlarm);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        int ConvertBMP2JPEGFile([In, MarshalAs(UnmanagedType.BStr)] string bstrBMPFile, [In, MarshalAs(UnmanagedType.BStr)] string bstrJPGFile);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        void MigrateServerGUID([In, MarshalAs(UnmanagedType.BStr)] string bstrOldGUID, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewGUID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        void AddPullModeDVRServer([MarshalAs(UnmanagedType.BStr)] string bstrGUID, [MarshalAs(UnmanagedType.BStr)] string bstrIP, int nPort, bool bOldVersionServer, int queryIntervalMillsec, [In] bool bEncryptData = false);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        void RemovePullModeDVRServer([MarshalAs(UnmanagedType.BStr)] string bstrGUID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object QueryFromDVR([In, MarshalAs(UnmanagedType.BStr)] string drvGUID, [In, MarshalAs(UnmanagedType.BStr)] string dvrIP, [In] int dvrPort, [In, MarshalAs(UnmanagedType.Interface)] Alarm pCriteria, [In] int maxRecord, [In] bool bEncryptData);
        [DispId(24)]
        bool Listening { get; set; }
        [DispId(25)]
        int LogLength { get; set; }
    }

    /// <summary>
    /// The library's own comparison interface, distinct from System.IComparable. Compare takes
    /// another instance of this interface and returns an int.
    /// </summary>
    [ComImport, Guid("4FFAA5DF-F21A-4A49-9AAA-2F34EFB88430"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IComparable
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        int Compare([In, MarshalAs(UnmanagedType.Interface)] IComparable obj);
        [DispId(2)]
        string Key { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    /// <summary>
    /// Dual interface implemented explicitly by AlarmClass. Its Key and Acknowledged members
    /// therefore do not clash with IAlarm's.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("901A8739-4A15-47E6-BD54-42AC9D0B6096")]
    public interface IGridItem
    {
        [DispId(1)]
        int SortColumn { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        [param: In]
        set; }
        [DispId(2)]
        bool Acknowledged { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [param: In]
        set; }
        [DispId(3)]
        string Key { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    public enum __MIDL___MIDL_itf_ATLAlarms_0001_0068_0001
    {
        /// <summary>
        /// Implicit numbering gives eAlarmThumbnail 0 through eNumAlarmColumns 10, the same values
        /// as EnumServerAlarmColumns.
        /// </summary>
        eAlarmThumbnail, eServerName, eAlarmType, eInputNumber, eCameras, eAlarmStartTime, eAlarmEndTime, eAlarmDescription, eAlarmPriority, eAlarmNotes,
        eNumAlarmColumns
    }

    public enum __MIDL___MIDL_itf_ATLAlarms_0001_0068_0002
    {
        /// <summary>
        /// atDigitalInputAlarm follows -1, so it becomes 0. Also 0x65 = 101 and 0xc9 = 201, which
        /// matches EnumAlarmType value for value.
        /// </summary>
        atUnknownAlarm = -1, atDigitalInputAlarm, atMotionAlarm, atNetworkStatusAlarm, atVPOSAlarm, atANPRAlarm, atVAFirst = 0x65, atVALast = 200, atNumAlarmTypes = 0xc9
    }

    public enum __MIDL___MIDL_itf_ATLAlarms_0001_0068_0003
    {
        /// <summary>
        /// eJPGCustomAlarmData follows -1, so it is 0, as in EnumCustomAlarmDataType.
        /// </summary>
        eUnknownCustomAlarmData = -1, eJPGCustomAlarmData
    }

    public enum __MIDL___MIDL_itf_ATLAlarms_0001_0068_0004
    {
        /// <summary>
        /// Implicit values 0, 1 and 2, the same as EnumAlarmPersistenceType.
        /// </summary>
        eAlarmPersistNone, eAlarmPersistFile, eAlarmPersistDB
    }

    /// <summary>
    /// Managed-only handler type. Each handler receives the Alarm passed by the server for that
    /// notification.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IAlarmManagerEvents_AlarmGeneratedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Alarm oAlarm);

    [ComVisible(false)]
    public delegate void _IAlarmManagerEvents_AlarmReceivedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Alarm oAlarm);

    /// <summary>
    /// Pure dispinterface. The server calls a sink through IDispatch with DispIds 1, 2 and 3, which
    /// map to these methods on _IAlarmManagerEvents_SinkHelper.
    /// </summary>
    [ComImport, Guid("5D7E47B1-7510-4646-876C-9196F4631B48"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IAlarmManagerEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void AlarmReceived([In, MarshalAs(UnmanagedType.Interface)] Alarm oAlarm);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void AlarmGenerated([In, MarshalAs(UnmanagedType.Interface)] Alarm oAlarm);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void ThumbnailReceived([In, MarshalAs(UnmanagedType.Interface)] Alarm oAlarm);
    }

    [ComVisible(false)]
    public delegate void _IAlarmManagerEvents_ThumbnailReceivedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Alarm oAlarm);

    /// <summary>
    /// ComEventInterface pairs this managed event interface with the dispinterface and names the
    /// provider type. The runtime uses that provider to implement these events on the COM object.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_IAlarmManagerEvents), typeof(_IAlarmManagerEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IAlarmManagerEvents_Event
    {
        event _IAlarmManagerEvents_AlarmReceivedEventHandler AlarmReceived;
        event _IAlarmManagerEvents_AlarmGeneratedEventHandler AlarmGenerated;
        event _IAlarmManagerEvents_ThumbnailReceivedEventHandler ThumbnailReceived;
    }
}
