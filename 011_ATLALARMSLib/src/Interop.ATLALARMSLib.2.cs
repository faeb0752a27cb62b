using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATLALARMSLib
{
    /// <summary>
    /// Dual interface: calls go through the vtable, so member order must match the native type
    /// library exactly. Reordering or inserting members breaks every later call even though DispIds
    /// stay the same.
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
    }

    /// <summary>
    /// This COM interface shares its simple name with System.IComparable. Files that import both
    /// namespaces must qualify the name to avoid an ambiguity error.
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
        /// Members take 0..9 in declaration order, so moving an entry changes the number the native
        /// side receives for it.
        /// </summary>
        eAlarmThumbnail, eServerName, eAlarmType, eInputNumber, eCameras, eAlarmStartTime, eAlarmEndTime, eAlarmDescription, eAlarmPriority, eAlarmNotes,
        /// <summary>
        /// eNumAlarmColumns follows the last real column and equals 10, the column count. New
        /// columns must go before it to keep the count correct.
        /// </summary>
        eNumAlarmColumns
    }

    public enum __MIDL___MIDL_itf_ATLAlarms_0001_0068_0002
    {
        /// <summary>
        /// atVAFirst..atVALast (101..200) reserve a block of types; atNumAlarmTypes is 201, one
        /// past atVALast, so it works as a count or array bound. Values 5..100 are unnamed, so
        /// range checks must not assume contiguity.
        /// </summary>
        atUnknownAlarm = -1, atDigitalInputAlarm, atMotionAlarm, atNetworkStatusAlarm, atVPOSAlarm, atANPRAlarm, atVAFirst = 0x65, atVALast = 200, atNumAlarmTypes = 0xc9
    }

    public enum __MIDL___MIDL_itf_ATLAlarms_0001_0068_0003
    {
        /// <summary>
        /// eJPGCustomAlarmData is 0; -1 marks an unknown format.
        /// </summary>
        eUnknownCustomAlarmData = -1, eJPGCustomAlarmData
    }

    public enum __MIDL___MIDL_itf_ATLAlarms_0001_0068_0004
    {
        /// <summary>
        /// Values are 0, 1 and 2 in declaration order. They are passed to SetPersistenceType.
        /// </summary>
        eAlarmPersistNone, eAlarmPersistFile, eAlarmPersistDB
    }

    /// <summary>
    /// Not COM-visible: these delegates exist only for the managed event wrappers and are never
    /// exposed to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IAlarmManagerEvents_AlarmGeneratedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Alarm oAlarm);

    [ComVisible(false)]
    public delegate void _IAlarmManagerEvents_AlarmReceivedEventHandler([In, MarshalAs(UnmanagedType.Interface)] Alarm oAlarm);

    /// <summary>
    /// Dispatch-only source interface: the component calls these members by DispId, so an event
    /// sink must keep ids 1..3 as declared. The member order here does not matter.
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
}
