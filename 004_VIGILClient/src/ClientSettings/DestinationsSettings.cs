/*
 * Loads and saves the client's export-destination settings: whether DVR or global destinations
 * apply, which parts go into export file names, the quick-export default folder and time-range
 * method, and two extra flags. The constructor registers every SettingItem with the base group and
 * then calls Load. Load reads each value from the current user's registry area, applies a few
 * fallbacks and passes the result to Initialize. Load computes the DVR and migration flags first
 * and hands both to DestinationManger. SaveImpl writes the same values back in the encodings Load
 * expects, and sets DestinationManger's DVR flag before calling its Save.
 */
using System.Linq;
using System.ServiceProcess;

using Microsoft.Win32;

using VIGILClient.BusinessRules;
using VIGILClient.QuickExport;

using Vigil.Core;
using Vigil.Log;
using Vigil.Patterns.Setting;
using Vigil.Utils;
using Vigil.Utils.Extensions.String;

namespace VIGILClient.ClientSettings;

/// <summary>
/// Client settings about Export destinations.
/// </summary>
internal class DestinationsSettings : SettingGroupBase
{

    private static readonly ILogger _myLogger = LogService.GetLogger();

    public DestinationsSettings()
    {
        // Each property is assigned inside the collection expression, so every item exists and is
        // registered with the base group before Load runs and uses it.
        base.AddRange(
        [
            UseDVRExportDestination = new SettingItem<bool>(),
            UseGlobalExportDestination = new SettingItem<bool>(),
            DestinationManger = new DestinationsMangerSettingItem(),
            UseSiteNameInExportFileName = new SettingItem<bool>(),
            UseCameraNameInExportFileName = new SettingItem<bool>(),
            UseTimestampInExportFileName = new SettingItem<bool>(),
            UseTimestampInExportFileNameFormat = new SettingItem<string>(),
            PositionsInExportFileName = new SettingItem<string>(),
            QuickExportDefaultDestination = new SettingItem<string>(),
            QuickExportTimeRangeSelectMethod = new SettingItem<QuickExportDefaultTimeRangeSelectMethod>(),
            AlwaysIncludeDvPlayer = new SettingItem<bool>(),
            EnableOtherDestination = new SettingItem<bool>()
        ]);
        // Load as shown ends by returning true, so the log line reports success unless an
        // exception escapes first.
        var ret = Load();
        _myLogger.InfoFormat("{0} setting is loaded {1}.", GetType().FullName, ret ? "Successfully" : "Failed");
    }

    public SettingItem<bool> UseDVRExportDestination { get; private set; }
    public SettingItem<bool> UseGlobalExportDestination { get; private set; }

    public SettingItem<bool> UseSiteNameInExportFileName { get; private set; }
    public SettingItem<bool> UseCameraNameInExportFileName { get; private set; }
    public SettingItem<bool> UseTimestampInExportFileName { get; private set; }
    public SettingItem<string> UseTimestampInExportFileNameFormat { get; private set; }
    public SettingItem<string> PositionsInExportFileName { get; private set; }

    /// <summary>
    /// Enumerates every Windows service on each read and checks for an exact name match. Any
    /// exception from the enumeration is swallowed and gives false. Load reads this once per call.
    /// </summary>
    public bool IsServerExist
    {
        get
        {
            try
            {
                return ServiceController.GetServices().Any(s => s.ServiceName == "VIGIL Server Service");
            }
            catch
            {
            }
            return false;
        }
    }

    public DestinationsMangerSettingItem DestinationManger { get; private set; }

    public SettingItem<string> QuickExportDefaultDestination { get; private set; }

    /// <summary>
    /// Load checks these numeric values with IsEnumDefined and SaveImpl stores them, so renumbering
    /// them changes how saved settings read back.
    /// </summary>
    public enum QuickExportDefaultTimeRangeSelectMethod
    {
        FillSingleMedia = 0,
        MannualSelect = 1
    }
    public SettingItem<QuickExportDefaultTimeRangeSelectMethod> QuickExportTimeRangeSelectMethod { get; private set; }
    public SettingItem<bool> AlwaysIncludeDvPlayer { get; private set; }
    
    public SettingItem<bool> EnableOtherDestination { get; private set; }


    public override bool Load()
    {
        // get DVR export
        bool useDvrExportDestination = false;
        // The DVR flag is only read when the service is found; otherwise it stays false and any
        // stored value is ignored.
        if (IsServerExist)
        {
            // If the current user has no stored value, the fallback is "1" when the machine-wide
            // destinations key exists and "0" otherwise. So the presence of that key turns DVR
            // destinations on for a user who never saved.
            string sValue = CRegistry.ReadRegKey(Registry.CurrentUser,
                                                 ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                                 "UseDVRDestinations",
                                                 CRegistry.RegKeyExists(RegistryHive.LocalMachine, "Software\\ZENLELIX Tech\\Vigil DVR\\Destinations") ? "1" : "0");
            // Only an exact 1 counts as true, which matches SaveImpl writing 1 or 0 for this key.
            useDvrExportDestination = sValue.ToInt32WithDefault() == 1;
        }

        UseDVRExportDestination.Initialize(useDvrExportDestination, false);

        // Use global export dest
        bool isMigratingPrevGlobalToOwn = false;
        // When DVR destinations are on, Load leaves UseGlobalExportDestination uninitialized.
        if (!useDvrExportDestination)
        {
            string sValue = CRegistry.ReadRegKey(Registry.CurrentUser,
                                                 ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                                 SettingConstants.REG_KEY_USE_GLOBAL_EXPORT_DESTINATIONS,
                                                 "-1");

            // A missing value reads as -1, so global destinations default to on. A stored 0 turns
            // them off and also sets the migration flag. For example "0" gives global false and
            // migrating true, while "-1" or "1" gives global true and migrating false.
            isMigratingPrevGlobalToOwn = sValue.ToInt32WithDefault(-1) == 0;
            UseGlobalExportDestination.Initialize(sValue.ToInt32WithDefault(-1) != 0, true);
        }


        // Must follow the two blocks above, because both flags they compute are passed in here.
        DestinationManger.Load(useDvrExportDestination, isMigratingPrevGlobalToOwn);

        // Use Site Name In Export File Name
        string sValue0 = CRegistry.ReadRegKey(Registry.CurrentUser,
                                             ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                             "UseSiteNameInExportFileName",
                                             "-1");
        // The fallback "-1" makes this flag and the next two true when nothing is stored; only a
        // stored 0 turns one off.
        UseSiteNameInExportFileName.Initialize(sValue0.ToInt32WithDefault(-1) != 0, true);

        // Use Camera Name In Export File Name
        string sValue1 = CRegistry.ReadRegKey(Registry.CurrentUser,
                                             ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                             "UseCameraNameInExportFileName",
                                             "-1");
        UseCameraNameInExportFileName.Initialize(sValue1.ToInt32WithDefault(-1) != 0, true);

        // Use timestamp in Export File Name
        string sValue2 = CRegistry.ReadRegKey(Registry.CurrentUser,
                                             ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                             "UseTimestampInExportFileName",
                                             "-1");
        UseTimestampInExportFileName.Initialize(sValue2.ToInt32WithDefault(-1) != 0, true);

        string sValue4 = CRegistry.ReadRegKey(Registry.CurrentUser,
                                     ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                     "AlwaysIncludeDvPlayer",
                                     "0");
        // Unlike the file-name flags, this flag and EnableOtherDestination fall back to "0". Both
        // stay off until a nonzero value is stored.
        AlwaysIncludeDvPlayer.Initialize(sValue4.ToInt32WithDefault() != 0, false);

        string sValue5 = CRegistry.ReadRegKey(Registry.CurrentUser,
                             ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                             "EnableOtherDestination",
                             "0");
        EnableOtherDestination.Initialize(sValue5.ToInt32WithDefault() != 0, false);



        // Use timestamp format
        string sValue3 = CRegistry.ReadRegKey(Registry.CurrentUser,
                                             ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                             "UseTimestampInExportFileNameFormat",
                                             "MM-dd-yyyy HH-mm-ss");
        // The same format string serves as the registry fallback and the second Initialize
        // argument.
        UseTimestampInExportFileNameFormat.Initialize(sValue3, "MM-dd-yyyy HH-mm-ss");

        // Position Numbers in Export File Name
        string sValue6 = CRegistry.ReadRegKey(Registry.CurrentUser,
                                             ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                             "PositionsInExportFileName",
                                             "123");
        // "123" is both the registry fallback and the second Initialize argument.
        PositionsInExportFileName.Initialize(sValue6, "123");

        // Quick export default
        string vigilClientData = CRegistry.ReadRegKey(Registry.CurrentUser, ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
            nameof(QuickExportDefaultDestination), string.Empty);

        bool hasValidExportDest = false;
        // A stored folder is kept only if it is non-empty and ExportDestinationLimitations does
        // not block it. Otherwise the fallback block below chooses the value.
        if (!string.IsNullOrEmpty(vigilClientData) && !ExportDestinationLimitations.ShallPreventExportingTo(vigilClientData))
        {
            QuickExportDefaultDestination.Initialize(vigilClientData, vigilClientData);
            hasValidExportDest = true;
        }

        if (!hasValidExportDest)
        {
            var exportdDestination = DestinationConfig.GetDefaultExportDestination();
            // A null default destination from DestinationConfig yields an empty path rather than
            // an exception.
            var exportDestinationPath = exportdDestination == null ? string.Empty : exportdDestination.ExportRootDirectory;
            if (!string.IsNullOrEmpty(exportDestinationPath))
            {
                // A blocked default path is emptied as well, so QuickExportDefaultDestination can
                // end up as an empty string.
                if (ExportDestinationLimitations.ShallPreventExportingTo(exportDestinationPath))
                {
                    exportDestinationPath = string.Empty;
                }
            }

            // Both Initialize arguments get the same path, as in the stored case above.
            QuickExportDefaultDestination.Initialize(exportDestinationPath, exportDestinationPath);

            // The fallback is written back immediately, outside SaveImpl, so the next Load finds
            // it. An empty path written here fails the non-empty check next time, and the fallback
            // runs again.
            CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser,
                                   ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                   nameof(QuickExportDefaultDestination), exportDestinationPath);
        }

        // A missing value reads as the empty string and converts to -1.
        int timeRangeMethod = CRegistry.ReadRegKey(Registry.CurrentUser, ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
            nameof(QuickExportDefaultTimeRangeSelectMethod), string.Empty).ToInt32WithDefault(-1);

        // Values outside the enum fall back to MannualSelect. For example a stored 0 gives
        // FillSingleMedia, while -1 from a missing value, or a stored 5, gives MannualSelect.
        var timeRangeMethodInConfig = typeof(QuickExportDefaultTimeRangeSelectMethod).IsEnumDefined(timeRangeMethod) ?
            (QuickExportDefaultTimeRangeSelectMethod)timeRangeMethod : QuickExportDefaultTimeRangeSelectMethod.MannualSelect;
        QuickExportTimeRangeSelectMethod.Initialize(timeRangeMethodInConfig, QuickExportDefaultTimeRangeSelectMethod.MannualSelect);

        return true;
    }

    protected override bool SaveImpl()
    {
        // Each write is called before "&& ret", so a failed write does not skip the later ones;
        // ret simply ends false if any of them failed.
        bool ret = true;


        ret = CRegistry.WriteRegKey(RegistryValueKind.DWord,
                                    Registry.CurrentUser,
                                    ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                    "UseDVRDestinations",
                                    ((bool)UseDVRExportDestination ? 1 : 0).ToString()) && ret;

        // Writes -1 for true and 0 for false. Load treats any nonzero value as true and a 0 as the
        // migration case.
        ret = CRegistry.WriteRegKey(RegistryValueKind.DWord,
                                    Registry.CurrentUser,
                                    ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                    SettingConstants.REG_KEY_USE_GLOBAL_EXPORT_DESTINATIONS,
                                    ((bool)UseGlobalExportDestination ? -1 : 0).ToString()) && ret;

        // The current DVR flag is copied onto DestinationManger before its Save runs, so that save
        // sees any change made since Load.
        DestinationManger.IsUseDVRExportDestinations = (bool)UseDVRExportDestination;
        ret = DestinationManger.Save() && ret;


        // The boolean flags use -1 for true and 0 for false, which Load reads back through its "!=
        // 0" checks.
        ret = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                    "UseSiteNameInExportFileName",
                                    ((bool)UseSiteNameInExportFileName ? -1 : 0).ToString()) && ret;
        ret = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                    "UseCameraNameInExportFileName",
                                    ((bool)UseCameraNameInExportFileName ? -1 : 0).ToString()) && ret;
        ret = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                    "UseTimestampInExportFileName",
                                    ((bool)UseTimestampInExportFileName ? -1 : 0).ToString()) && ret;
        // The string settings are written from each item's ToString result.
        ret = CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                    "UseTimestampInExportFileNameFormat",
                                    UseTimestampInExportFileNameFormat.ToString()) && ret;

        ret = CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                    "PositionsInExportFileName",
                                    PositionsInExportFileName.ToString()) && ret;

        ret = CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                    nameof(QuickExportDefaultDestination),
                                    QuickExportDefaultDestination.ToString()) && ret;

        // Stored as the enum's integer value, which Load later validates with IsEnumDefined.
        ret = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                    nameof(QuickExportDefaultTimeRangeSelectMethod),
                                    ((int)QuickExportTimeRangeSelectMethod.Value).ToString()) && ret;

        ret = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                    nameof(AlwaysIncludeDvPlayer),
                                    ((bool)AlwaysIncludeDvPlayer ? -1 : 0).ToString()) && ret;

        ret = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION,
                                    nameof(EnableOtherDestination),
                                    ((bool)EnableOtherDestination ? -1 : 0).ToString()) && ret;



        // True only when every registry write and DestinationManger.Save succeeded.
        return ret;
    }
}
