/*
 * Loads and saves hardware-related client settings: a display flag, CPU monitoring, P2P
 * connections, serial-port parameters, input devices, virtual input mappings and USB joystick
 * actions. The constructor creates the virtual-switch helper, registers every item with the base
 * group and runs Load. Load reads from an INI file, the current user's registry and that helper,
 * then initializes each item. COM and input-device settings are stored per port number and per
 * numbered device subkey, and helper methods scan what is present to rebuild the lists. SaveImpl
 * writes each part back and folds the results into one flag; the virtual mappings are saved
 * through the same helper Load filled.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;

using ATLINPUTDEVICELib;

using BriraZo.NET;

using Microsoft.Win32;

using VIGILClient.ClientSettings.UI;

using Vigil.Core;
using Vigil.Log;
using Vigil.Patterns.Setting;
using Vigil.Settings;
using Vigil.Utils;
using Vigil.Utils.Extensions.String;

namespace VIGILClient.ClientSettings;

/// <summary>
/// Hard ware settings: Things like joystick, GPU decoding, etc
/// </summary>
internal class HardwareSettings : SettingGroupBase
{
    private static readonly ILogger _myLogger = LogService.GetLogger();

    #region objects
    /// <summary>
    /// Filled by LoadVirtualInputMappings and written through by SaveVirtualInputMappings; one
    /// instance serves both for the life of this object.
    /// </summary>
    private readonly CVirtualSwitchSettings _virtualINputSwitchSettings;
    #endregion

    public HardwareSettings()
    {
        // Created before Load runs, because LoadVirtualInputMappings configures and loads this
        // instance.
        this._virtualINputSwitchSettings = new CVirtualSwitchSettings();

        // VirtualInputMappings is taken from SettingsManager rather than created here, so Load's
        // Initialize call acts on that same item object.
        base.AddRange(
        [
            UseDirectDraw = new SettingItem<bool>(),
            IsMonitorCPUUsage = new SettingItem<bool>(),
            IsUseGPUDecoding = new SettingItem<bool>(),
            AllowP2PConnection = new SettingItem<bool>(),
            COMPorts = new SettingItem<IEnumerable<CComPort>>(),
            InputDevices = new SettingItem<IEnumerable<InputDeviceInfo>>(),
            VirtualInputMappings = SettingsManager.VirtualInputMappings,
            USBJoystickActions = new SettingItem<Dictionary<string, CUIAction>>(),
        ]);

        // Load as shown returns true, so the log reports success unless an exception escapes
        // first.
        var ret = Load();

        _myLogger.InfoFormat("{0} setting is loaded {1}.", GetType().FullName, ret ? "Successfully" : "Failed");
    }

    #region Setting items
    public SettingItem<bool> UseDirectDraw { get; private set; }

    public SettingItem<bool> IsMonitorCPUUsage { get; private set; }

    public SettingItem<bool> IsUseGPUDecoding { get; private set; }

    public SettingItem<bool> AllowP2PConnection { get; private set; }

    public SettingItem<IEnumerable<CComPort>> COMPorts { get; private set; }

    public SettingItem<IEnumerable<InputDeviceInfo>> InputDevices { get; private set; }

    public SettingItem<CVirtualSwitchSettings> VirtualInputMappings { get; private set; }

    public SettingItem<Dictionary<string, CUIAction>> USBJoystickActions { get; private set; }
    #endregion

    public override bool Load()
    {
        //direct draw
        string sValue0 = IniFileAccessor.GetIniString(ConfigFiles.GetIniFileName("ClientSettings.dat"), "Admin", "UseDirectDraw", "");
        // A missing INI entry is read as "" and handed to ToBooleanVerboseWithDefault with true as
        // its default.
        this.UseDirectDraw.Initialize(sValue0.ToBooleanVerboseWithDefault(true), true);

        //Monitor CPU Usage
        string sValue1 = CRegistry.ReadRegKey(Registry.CurrentUser, ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION, "CPUUsageEnabled", "-1");
        // A missing value reads as -1, so CPU monitoring and, below, P2P connections default to
        // on; only a stored 0 turns either off.
        this.IsMonitorCPUUsage.Initialize(sValue1.ToInt32WithDefault(-1) != 0, true);

        //use gpu decoding
        this.IsUseGPUDecoding.Initialize(false, false);

        //p2p connection
        string sValue2 = CRegistry.ReadRegKey(Registry.CurrentUser, ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION, "AllowP2PConnectionEnabled", "-1");
        this.AllowP2PConnection.Initialize(sValue2.ToInt32WithDefault(-1) != 0, true);
        
        //load com ports settings
        LoadComPorts();

        //load input devices setting
        LoadInputDevices();

        //load virtual input map
        LoadVirtualInputMappings();

        //load USB joystick action settings
        this.USBJoystickActions.Initialize(null, null);

        // USBJoystickActions was just initialized to null, which is why SaveImpl checks for null
        // before saving any action.
        return true;
    }

    protected override bool SaveImpl()
    {
        // Each write is evaluated before "&& ret", so a failure does not skip the later writes;
        // ret ends false if any of them fails.
        bool ret = true;
        // DirectDraw is written to the INI file in upper case, while the other flags go to the
        // registry.
        ret = IniFileAccessor.SetIniString(ConfigFiles.GetIniFileName("ClientSettings.dat"), "Admin", "UseDirectDraw", this.UseDirectDraw.ToString().ToUpper()) && ret;
        ret = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION, "CPUUsageEnabled", ((bool)this.IsMonitorCPUUsage ? -1 : 0).ToString()) && ret;
        // Writes 1 or 0. Load does not read GPUDecodingEnabled and sets IsUseGPUDecoding to false
        // on every load.
        ret = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION, "GPUDecodingEnabled", ((bool)this.IsUseGPUDecoding ? 1 : 0).ToString()) && ret;
        ret = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION, "AllowP2PConnectionEnabled", ((bool)this.AllowP2PConnection ? -1 : 0).ToString()) && ret;
        ret = SaveComPorts() && ret;
        ret = SaveInputDevices() && ret;
        ret = SaveVirtualInputMappings() && ret;
        // Each action's Save result is not folded into ret.
        if (this.USBJoystickActions.Value != null)
        {
            foreach (CUIAction action in this.USBJoystickActions.Value.Values)
            {
                action.Save("");
            }
        }

        return ret;
    }

    #region Com ports Access
    //setting.
    private string COMSettingRootPath => "Software\\ZENLELIX Tech\\Vigil Client".MakePathWithCombine("COMSettings");

    //actual storage.
    private RegistryKey WinCOMSettingWinRegKeyRoot => Registry.CurrentUser;

    /// <summary>
    /// Builds one CComPort per present serial port whose name is "COM" followed by an integer. Its
    /// settings come from registry values named after that number. For example "COM12" gives Number
    /// 12 and reads COM12Baud, COM12DataBits and so on, with fallbacks 9600, 1, 0 and 0. A second
    /// list with fixed values for the same ports becomes the second Initialize argument. Ports that
    /// have stored values but are not present now are not loaded.
    /// </summary>
    private bool LoadComPorts()
    {
        var ret = new List<CComPort>();
        var defaultRet = new List<CComPort>();
        RegistryKey winRegKey = WinCOMSettingWinRegKeyRoot;
        string strRegKey = COMSettingRootPath;

        string strPreReg = "COM";
        //all available ports.
        string[] portNames = SerialPort.GetPortNames();
        //loop through them
        foreach (string port in portNames)
        {
            // The prefix comparison ignores case, so "com3" also matches.
            if (string.Compare(port.Substring(0, 3), strPreReg, true) == 0)
            {
                string num = port.Substring(3, port.Length - 3);
                // Names whose remainder does not parse as an integer are skipped.
                if (int.TryParse(num, out int parsedResult))
                {
                    // A parsed -1, as from "COM-1", is skipped as well.
                    if (parsedResult != -1)
                    {
                        // read settings for each available device.
                        var settings = new CComPort
                        {
                            Name = port,
                            Number = parsedResult,
                            Baud = CRegistry.ReadRegKey(winRegKey, strRegKey, "COM" + num + "Baud", "9600").ToInt32WithDefault(9600),
                            DataBits = CRegistry.ReadRegKey(winRegKey, strRegKey, "COM" + num + "DataBits", "1").ToInt32WithDefault(1),
                            Parity = CRegistry.ReadRegKey(winRegKey, strRegKey, "COM" + num + "Parity", "0").ToInt32WithDefault(0),
                            StopBits = CRegistry.ReadRegKey(winRegKey, strRegKey, "COM" + num + "StopBits", "0").ToInt32WithDefault(0),
                        };

                        //default
                        defaultRet.Add(new CComPort
                        {
                            Name = port,
                            Number = parsedResult,
                            Baud = 3,
                            DataBits = 1,
                            Parity = 0,
                            StopBits = 0,
                        });
                        ret.Add(settings);
                    }
                }
            }
        }

        COMPorts.Initialize(ret, defaultRet);

        // An empty port list still initializes COMPorts, with two empty lists.
        return true;
    }

    //save COM ports settings to dest location.
    private bool SaveComPorts()
    {
        // Writes four DWord values per port, keyed by each port's Number, under the same names
        // LoadComPorts reads. Values for ports not in the list are left untouched.
        bool result = true;

        //dest.
        RegistryKey winRegKey = WinCOMSettingWinRegKeyRoot;
        var strRegKey = COMSettingRootPath;

        //just write.
        foreach (CComPort settings in COMPorts.Value)
        {
            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, winRegKey, strRegKey, "COM" + settings.Number + "Baud", settings.Baud.ToString()) && result;
            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, winRegKey, strRegKey, "COM" + settings.Number + "DataBits", settings.DataBits.ToString()) && result;
            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, winRegKey, strRegKey, "COM" + settings.Number + "Parity", settings.Parity.ToString()) && result;
            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, winRegKey, strRegKey, "COM" + settings.Number + "StopBits", settings.StopBits.ToString()) && result;
        }

        return result;
    }
    #endregion
    #region input device access

    private string InputDevicesSettingsRootPath => ClientConstant.VIGIL_CLIENT_REGKEY_LOCATION.MakePathWithCombine("InputDevice");

    /// <summary>
    /// Reads devices from numbered subkeys Device0, Device1 and onward, and stops at the first
    /// subkey with no Type or a negative Type. With Device0, Device1 and Device3 present, only two
    /// devices load. It returns the count read, which Load ignores. The NumDevices value that
    /// SaveInputDevices writes is not consulted here.
    /// </summary>
    private int LoadInputDevices()
    {
        //devices.
        var devices = new List<InputDeviceInfo>();

        //reg location
        string settingsRootPath = InputDevicesSettingsRootPath;

        //available input devices.
        int nTotal = 0;

        //read from reg.
        InputDeviceInfo readDeviceTypeFromRegByIndex(int index)
        {
            //path to device[n].
            string devidePath = settingsRootPath.MakePathWithCombine("Device" + index);

            //read setting.
            int type = CRegistry.ReadRegKey(Registry.CurrentUser, devidePath, "Type", "").ToInt32WithDefault(-1);

            //default.
            var ret = new InputDeviceInfo { DeviceNumber = -1 };

            //already existed.
            if (type >= 0)
            {
                //setting.
                ret.DeviceType = ((eInputDeviceType)type);
                // A missing COMPort value falls back to 1.
                ret.COMPort = CRegistry.ReadRegKey(Registry.CurrentUser, devidePath, "COMPort", "").ToInt32WithDefault(1);//read from reg.
                // DeviceNumber doubles as the loop's end marker; it stays -1 when no valid Type is
                // found.
                ret.DeviceNumber = index;

                //info.
                ++nTotal;
            }

            return ret;
        }

        //read from reg.
        int i = 0;
        InputDeviceInfo device = readDeviceTypeFromRegByIndex(i);
        while (device.DeviceNumber != -1)
        {
            //save.
            devices.Add(device);

            i++;
            //next
            device = readDeviceTypeFromRegByIndex(i);
        }

        //set value.
        InputDevices.Initialize(devices, new List<InputDeviceInfo>());

        // nTotal equals the number of devices added, because the local function increments it only
        // on the path that sets DeviceNumber.
        return nTotal;
    }

    /// <summary>
    /// save InputDevice settings.
    /// </summary>
    private bool SaveInputDevices()
    {
        // The root is cleared first so that subkeys left from a longer earlier list are not read
        // back as devices. The clear step's result is not added to result.
        bool result = true;

        //Reg res.
        string strSettingsRootPath = InputDevicesSettingsRootPath;

        //clear.
        CRegistry.DeleteRegKey(Registry.CurrentUser, strSettingsRootPath, "");

        //Setting.
        result = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, strSettingsRootPath, "NumDevices",
                                       InputDevices.Value.Count().ToString()) && result;
        // Devices are renumbered from 0 by their position in the list, not by DeviceNumber. This
        // keeps the subkeys contiguous for the scan in LoadInputDevices.
        int i = 0;
        foreach (InputDeviceInfo deviceInfo in InputDevices.Value)
        {
            //access device.
            InputDeviceInfo device = deviceInfo;

            string path = strSettingsRootPath.MakePathWithCombine("Device" + i);

            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, path, "Type", ((int)device.DeviceType).ToString()) && result;
            result = CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, path, "COMPort", device.COMPort.ToString()) && result;

            ++i;
        }
        return result;
    }
    #endregion
    #region virtual input map
    /// <summary>
    /// Points the helper at the VCM-managed file when VCM settings are in use, and at no file
    /// otherwise. It then sets the data path, and only after these properties are set does it call
    /// LoadSettings.
    /// </summary>
    private void LoadVirtualInputMappings()
    {
        if (LocalServices.VCM.UsingVCMSettings)
        {
            _virtualINputSwitchSettings.VCMFileName = LocalServices.VCM.VirtualSwitchSettingsFileName;
            _virtualINputSwitchSettings.ManagedByVCM = true;
        }
        else
        {
            _virtualINputSwitchSettings.VCMFileName = "";
            _virtualINputSwitchSettings.ManagedByVCM = false;
        }

        //Data path.
        _virtualINputSwitchSettings.AppDataPath = VigilClientDataPath.VigilClientRelativeDataPath;

        //now load setting.
        _virtualINputSwitchSettings.LoadSettings();

        // The first Initialize argument is the helper's Clone(), and the second is the helper
        // itself, which SaveVirtualInputMappings later writes through.
        VirtualInputMappings.Initialize(_virtualINputSwitchSettings.Clone(), _virtualINputSwitchSettings);
    }

    private bool SaveVirtualInputMappings()
    {
        // Only AllMuxMappings is carried from the item's value back to the helper before saving;
        // this method transfers no other changes on the value.
        _virtualINputSwitchSettings.AllMuxMappings = VirtualInputMappings.Value.AllMuxMappings;
        _virtualINputSwitchSettings.SaveSettings();
        // Returns true whatever SaveSettings does.
        return true;
    }


    #endregion


}
