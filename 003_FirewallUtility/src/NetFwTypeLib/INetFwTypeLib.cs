/*
 * Hand-written COM interop declarations for the Windows Firewall policy, rule and rule-collection
 * interfaces, plus the enum values VigilFirewall uses. The policy object reports profile state and
 * hands out the rule collection; rules are created separately by ProgID, filled in through
 * INetFwRule and passed to the collection's Add. The interfaces are dual, so declared member order
 * fixes each method's vtable slot: members must not be reordered, removed or inserted. Indexed
 * properties appear as get_/set_ method pairs sharing one dispatch ID.
 */
namespace NetFwTypeLib
{
  /// <summary>
  /// The Guid is the interface ID requested when a COM object is cast to this type; a wrong value
  /// makes the casts in VigilFirewall fail.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImportAttribute()]
  [global::System.Runtime.InteropServices.Guid("98325047-C671-4174-8D81-DEFCD3F03186")]
  [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
  public interface INetFwPolicy2
  {
    /// <summary>
    /// Bitmask built from the NET_FW_PROFILE_TYPE2_ values; more than one bit may be set, so
    /// CheckFirewallEnabled tests each bit separately.
    /// </summary>
    int CurrentProfileTypes {[global::System.Runtime.InteropServices.DispId(7)] get; }
    /// <summary>
    /// The indexed FirewallEnabled property becomes a getter taking the profile, with its setter
    /// declared right after so the two occupy consecutive slots.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(8)]
    bool get_FirewallEnabled([global::System.Runtime.InteropServices.In] NET_FW_PROFILE_TYPE2_ profileType);

    [global::System.Runtime.InteropServices.DispId(8)]
    void set_FirewallEnabled([global::System.Runtime.InteropServices.In] NET_FW_PROFILE_TYPE2_ profileType, [global::System.Runtime.InteropServices.In] bool enabled);

    /// <summary>
    /// Interface lists travel as object, which marshals as a VARIANT on the COM side.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(9)]
    object get_ExcludedInterfaces([global::System.Runtime.InteropServices.In] NET_FW_PROFILE_TYPE2_ profileType);

    [global::System.Runtime.InteropServices.DispId(9)]
    void set_ExcludedInterfaces([global::System.Runtime.InteropServices.In] NET_FW_PROFILE_TYPE2_ profileType, [global::System.Runtime.InteropServices.In] object interfaces);

    /// <summary>
    /// These pairs up to dispatch ID 12 are not called by the program; they only fill the slots
    /// that precede Rules.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(10)]
    bool get_BlockAllInboundTraffic([global::System.Runtime.InteropServices.In] NET_FW_PROFILE_TYPE2_ profileType);

    [global::System.Runtime.InteropServices.DispId(10)]
    void set_BlockAllInboundTraffic([global::System.Runtime.InteropServices.In] NET_FW_PROFILE_TYPE2_ profileType, [global::System.Runtime.InteropServices.In] bool block);

    [global::System.Runtime.InteropServices.DispId(11)]
    bool get_NotificationsDisabled([global::System.Runtime.InteropServices.In] NET_FW_PROFILE_TYPE2_ profileType);

    [global::System.Runtime.InteropServices.DispId(11)]
    void set_NotificationsDisabled([global::System.Runtime.InteropServices.In] NET_FW_PROFILE_TYPE2_ profileType, [global::System.Runtime.InteropServices.In] bool disabled);

    [global::System.Runtime.InteropServices.DispId(12)]
    bool get_UnicastResponsesToMulticastBroadcastDisabled([global::System.Runtime.InteropServices.In] NET_FW_PROFILE_TYPE2_ profileType);

    [global::System.Runtime.InteropServices.DispId(12)]
    void set_UnicastResponsesToMulticastBroadcastDisabled([global::System.Runtime.InteropServices.In] NET_FW_PROFILE_TYPE2_ profileType, [global::System.Runtime.InteropServices.In] bool disabled);

    /// <summary>
    /// DeleteAllAppRules enumerates and removes through the collection this returns, and CreateRule
    /// adds to it; each VigilFirewall method fetches it from its own new policy object.
    /// </summary>
    INetFwRules Rules {[global::System.Runtime.InteropServices.DispId(13)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
  }

  /// <summary>
  /// Properties are plain get/set pairs; string members marshal as BSTR, the string type COM
  /// automation uses.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImportAttribute()]
  [global::System.Runtime.InteropServices.Guid("AF230D27-BABA-4E42-ACED-F524F22CFCE2")]
  [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
  public interface INetFwRule
  {
    /// <summary>
    /// Deletion matches on the lower-cased, trimmed Name: prefix "vigil " marks a VIGIL rule and
    /// suffix " noremove" keeps it.
    /// </summary>
    string Name {[global::System.Runtime.InteropServices.DispId(1)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; [global::System.Runtime.InteropServices.DispId(1)] [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set; }

    string Description {[global::System.Runtime.InteropServices.DispId(2)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; [global::System.Runtime.InteropServices.DispId(2)] [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set; }

    /// <summary>
    /// Holds the executable path. Deletion trims and lower-cases it, mapping a null value to an
    /// empty string, which never matches a known path.
    /// </summary>
    string ApplicationName {[global::System.Runtime.InteropServices.DispId(3)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; [global::System.Runtime.InteropServices.DispId(3)] [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set; }

    string ServiceName {[global::System.Runtime.InteropServices.DispId(4)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; [global::System.Runtime.InteropServices.DispId(4)] [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set; }

    /// <summary>
    /// Protocol, ports and addresses are not set by CreateRule, so new rules keep whatever values
    /// the fresh COM object starts with.
    /// </summary>
    int Protocol {[global::System.Runtime.InteropServices.DispId(5)] get; [global::System.Runtime.InteropServices.DispId(5)] set; }

    string LocalPorts {[global::System.Runtime.InteropServices.DispId(6)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; [global::System.Runtime.InteropServices.DispId(6)] [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set; }

    string RemotePorts {[global::System.Runtime.InteropServices.DispId(7)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; [global::System.Runtime.InteropServices.DispId(7)] [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set; }

    string LocalAddresses {[global::System.Runtime.InteropServices.DispId(8)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; [global::System.Runtime.InteropServices.DispId(8)] [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set; }

    string RemoteAddresses {[global::System.Runtime.InteropServices.DispId(9)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; [global::System.Runtime.InteropServices.DispId(9)] [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set; }

    string IcmpTypesAndCodes {[global::System.Runtime.InteropServices.DispId(10)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; [global::System.Runtime.InteropServices.DispId(10)] [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set; }

    /// <summary>
    /// CreateRule picks IN or OUT here from its input flag.
    /// </summary>
    NET_FW_RULE_DIRECTION_ Direction {[global::System.Runtime.InteropServices.DispId(11)] get; [global::System.Runtime.InteropServices.DispId(11)] set; }

    /// <summary>
    /// Declared as object because the COM side uses a VARIANT.
    /// </summary>
    object Interfaces {[global::System.Runtime.InteropServices.DispId(12)] get; [global::System.Runtime.InteropServices.DispId(12)] set; }

    string InterfaceTypes {[global::System.Runtime.InteropServices.DispId(13)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; [global::System.Runtime.InteropServices.DispId(13)] [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set; }

    /// <summary>
    /// CreateRule sets this to true before adding the rule.
    /// </summary>
    bool Enabled {[global::System.Runtime.InteropServices.DispId(14)] get; [global::System.Runtime.InteropServices.DispId(14)] set; }

    /// <summary>
    /// Created rules get "VIGIL" here, but deletion never reads it and matches by name or path
    /// instead.
    /// </summary>
    string Grouping {[global::System.Runtime.InteropServices.DispId(15)] [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] get; [global::System.Runtime.InteropServices.DispId(15)] [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] set; }

    /// <summary>
    /// A profile bitmask like CurrentProfileTypes; CreateRule leaves it unset.
    /// </summary>
    int Profiles {[global::System.Runtime.InteropServices.DispId(16)] get; [global::System.Runtime.InteropServices.DispId(16)] set; }

    bool EdgeTraversal {[global::System.Runtime.InteropServices.DispId(17)] get; [global::System.Runtime.InteropServices.DispId(17)] set; }

    /// <summary>
    /// Last slot of this interface; NET_FW_ACTION_ declares only the allow value.
    /// </summary>
    NET_FW_ACTION_ Action {[global::System.Runtime.InteropServices.DispId(18)] get; [global::System.Runtime.InteropServices.DispId(18)] set; }
  }

  /// <summary>
  /// Hand-declared rule collection. Count and Item are unused here but must remain so that Add,
  /// Remove and the enumerator keep their vtable positions.
  /// </summary>
  [global::System.Runtime.InteropServices.ComImportAttribute()]
  [global::System.Runtime.InteropServices.Guid("9C4C6277-5027-441E-AFAE-CA1F542DA009")]
  [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
  public interface INetFwRules
  {
    int Count {[global::System.Runtime.InteropServices.DispId(1)] get; }

    /// <summary>
    /// Takes a filled rule object, which CreateRule first creates from the HNetCfg.FWRule ProgID.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(2)]
    void Add([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] INetFwRule rule);

    /// <summary>
    /// Remove takes the rule's name, which is how DeleteAllAppRules removes what it collected.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(3)]
    void Remove([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name);

    [global::System.Runtime.InteropServices.DispId(4)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
    INetFwRule Item([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string name);

    /// <summary>
    /// The enumerator yields each rule as an object that casts to INetFwRule.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(-4)]
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(global::System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
    global::System.Collections.IEnumerator GetEnumerator();
  }

  /// <summary>
  /// Profile bits, as CurrentProfileTypes reports them and CheckFirewallEnabled tests them.
  /// </summary>
  public enum NET_FW_PROFILE_TYPE2_
  {
    /// <summary>
    /// Each value is a single bit, so it can be tested with &amp; against CurrentProfileTypes. For
    /// example, 3 means domain plus private.
    /// </summary>
    NET_FW_PROFILE2_DOMAIN = 1,
    NET_FW_PROFILE2_PRIVATE = 2,
    NET_FW_PROFILE2_PUBLIC = 4
  }

  /// <summary>
  /// Values assigned to INetFwRule.Direction; only inbound and outbound are declared.
  /// </summary>
  public enum NET_FW_RULE_DIRECTION_
  {
    NET_FW_RULE_DIR_IN = 1,
    NET_FW_RULE_DIR_OUT = 2
  }

  /// <summary>
  /// Only the allow action is declared, the one CreateRule uses.
  /// </summary>
  public enum NET_FW_ACTION_
  {
    NET_FW_ACTION_ALLOW = 1
  }
}
