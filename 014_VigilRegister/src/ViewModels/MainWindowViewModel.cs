/*
 * Drives the registration window. At construction it reads the company name from a branding file,
 * finds installed products by probing executable paths on disk, reads the site name and kiosk flag
 * from the registry, and records the host address and serial number. It then builds the registered
 * and unregistered module lists. Keys arrive in three ways: a typed key for the module picked in
 * the unregistered list, a local XML file, or XML fetched online for this serial number. Both XML
 * routes go through ParserRegXml. After any change, RefreshList rebuilds both collections and
 * switches the Enable flags the view binds to. Register and unregister actions first check
 * Registration.IsAllowedToRegister.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using ReactiveUI;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Net;
using Microsoft.Win32;
using Avalonia.Controls;
using Avalonia.Input;
using Vigil.Registration;
using Vigil.Common.Utils;
using Vigil.Localization;
using Vigil.Avalonia;
using Vigil.Avalonia.ViewModels;
using VigilRegister.Entities;
using VigilRegister.Enums;
using VigilRegister.Models;
using VigilRegister.Views;
using VigilServer.Core.Licensing;

namespace VigilRegister.ViewModels
{
    ///<summary>
    /// Displays application information.
    ///</summary>
    public class MainWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Registry key under the local machine hive. OnFormLoad reads the site name and kiosk flag
        /// from it, and GetOEMProductName reads the hardware driver value. It is public, so code
        /// outside this class can use the same path.
        /// </summary>
        public const string REG_KEY_VIGIL_DVR = @"Software\ZENLELIX Tech\Vigil DVR";
        
        /// <summary>
        /// Branding files looked up in the application folder. Only the first line of each is used.
        /// When a file is missing or empty, ReadFirstLineFromFile returns the caller's fallback
        /// text instead.
        /// </summary>
        private const string COMPANY_NAME_FILE = @"VIGILOEM.txt";
        private const string COMPANY_SERVER_PRODUCT = @"VIGILOEMSPRODUCT.txt";
        public const string COMPANY_CLIENT_PRODUCT = @"VIGILOEMCPRODUCT.txt";
        public const string COMPANY_VRM_PRODUCT = @"VIGILOEMVRMPRODUCT.txt";
        public const string COMPANY_GK_PRODUCT = @"VIGILGATEKEEPEROEMPRODUCT.txt";
        public const string COMPANY_GKVS_PRODUCT = @"VIGILGATEKEEPERVSOEMPRODUCT.txt";
        public const string COMPANY_HM_PRODUCT = @"VIGILHMOEMPRODUCT.txt";
        public const string COMPANY_VCM_PRODUCT = @"VIGILVCMOEMPRODUCT.txt";
        public const string COMPANY_VPOS_PRODUCT = @"VIGILVPOSOEMPRODUCT.txt";
        /// <summary>
        /// Company name used until OnFormLoad reads the branding file. It is also the value used
        /// when that file cannot be read.
        /// </summary>
        private const string DEFAULT_COMPANY_NAME = "belbeTec Inc.";
        private const string REG_KEY_DVR_NAME = "SiteName";
        /// <summary>
        /// RefreshList shows "Unlimited" for a license count at or above this value, and also for
        /// counts of zero or below. For example, 99999 and 0 both display as unlimited, while 25
        /// displays as 25.
        /// </summary>
        private const int UNLIMITED_LICENSE_COUNT = 99999;
        /// <summary>
        /// Placeholder in localized messages. It is replaced with the serial number in the
        /// no-module messages and with the company name in the invalid-key message.
        /// </summary>
        private const string REPLACE_MESSAGE_TOKEN = "[XXX]";

        /// <summary>
        /// Host address and site name are captured in OnFormLoad and passed to the key request
        /// form. isKioskMode decides in OnFormUnload whether exiting asks for a reboot.
        /// </summary>
        private string ip;
        private string dvrName;
        private bool isKioskMode;

        /// <summary>
        /// One serializer for the Dvrinfo type, shared by local and online import. Both imports
        /// feed it lower-cased XML text.
        /// </summary>
        private XmlSerializer serializer = new XmlSerializer(typeof(Dvrinfo));
        private string companyName = DEFAULT_COMPANY_NAME;

        /// <summary>
        /// Gets the serial number
        /// </summary>
        public string SerialNumber { get; private set; } = Registration.GetMacAddress();

        /// <summary>
        /// Gets the list of registered modules
        /// </summary>
        public ObservableCollection<Module> RegisteredModules { get; } = new ObservableCollection<Module>();

        /// <summary>
        /// Gets the list of unregistered modules
        /// </summary>
        public ObservableCollection<string> UnregisteredModules { get; } = new ObservableCollection<string>();

        /// <summary>
        /// Gets the list of installed products
        /// </summary>
        public ObservableCollection<Product> InstalledProducts { get; } = new ObservableCollection<Product>();
        
        /// <summary>
        /// Gets or sets a value that indicates whether or not to enable list of unregistered modules.
        /// </summary>
        public bool EnableUnregisteredModules
        {
            get
            {
                return enableUnregisteredModules;
            }
            set
            {
                // RaiseAndSetIfChanged stores the value and raises a change notification only when
                // it differs from the current one. This is why the other bound setters below use
                // the same call, and why repeated identical sets from RefreshList do not re-notify
                // the view.
                this.RaiseAndSetIfChanged(ref enableUnregisteredModules, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether or not to enable local import text box.
        /// </summary>
        public bool EnableLocalImport { get; private set; } = true;

        /// <summary>
        /// Gets or sets the text box for the selected item unregistred module
        /// </summary>
        public int SelectedIndexUnregisteredModules
        {
            get
            {
                return selectedIndexUnregisteredModules;
            }
            set
            {
                // RefreshList sets this to 0 whenever the unregistered list is not empty, so the
                // first module in sorted order starts selected.
                this.RaiseAndSetIfChanged(ref selectedIndexUnregisteredModules, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether or not to the enable Register command.
        /// </summary>
        public bool EnableRegisterCommand
        {
            get
            {
                return enableRegisterCommand;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref enableRegisterCommand, value);
            }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether or not to enable register key text box and register button.
        /// </summary>
        public bool EnableRegisterKey
        {
            get
            {
                return enableRegisterKey;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref enableRegisterKey, value);
            }
        }
        /// <summary>
        /// All three flags start enabled. RefreshList, which runs during construction, sets all
        /// three to false together when no unregistered module remains and back to true otherwise,
        /// so the picker, key box and Register command switch as one.
        /// </summary>
        private bool enableUnregisteredModules = true;
        private bool enableRegisterCommand = true;
        private bool enableRegisterKey = true;

        /// <summary>
        /// Gets or sets a value that indicates whether or not to enable online import.
        /// </summary>
        public bool EnableOnlineImport
        {
            get
            {
                return enableOnlineImport;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref enableOnlineImport, value);
            }
        }
        private bool enableOnlineImport = true;

        /// <summary>
        /// Gets or sets a value that indicates whether or not to enable rgeistration key text box.
        /// </summary>
        public bool EnableRegistrationKeyTextBlock { get; private set; } = true;

        /// <summary>
        /// Gets or sets registration key.
        /// </summary>
        public string RegistrationKey
        {
            get
            {
                return registrationKey;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref registrationKey, value);
            }
        }
        /// <summary>
        /// Starts empty. OnRegister trims this value before use and clears it after a successful
        /// registration.
        /// </summary>
        private string registrationKey = String.Empty;

        /// <summary>
        /// Gets or sets the selected item in the unregistered modules combo box
        /// </summary>
        public object SelectedItemUnregistredModules
        {
            get
            {
                return selectedItemUnregistredModules;
            }
            set
            {
                // The selected entry of the unregistered picker. OnRegister casts it to string,
                // and when nothing is selected an empty description is passed on instead.
                this.RaiseAndSetIfChanged(ref selectedItemUnregistredModules, value);
            }
        }
        private int selectedIndexUnregisteredModules = 0;
        private object selectedItemUnregistredModules = null;

        public string Title 
        {
            get 
            {
                // Rebuilt on every read from the company name and the localized registration word.
                // The constructor loads the company name before any binding reads this.
                return companyName + " VIGIL " + VigilLocalization.GetString("IDS_REGISTRATION", "Registration");
            }
        }

        private string title = String.Empty;

        public string PanelTitle 
        {
            get 
            {
                // Same text as Title without the company name in front.
                return "VIGIL " + VigilLocalization.GetString("IDS_REGISTRATION", "Registration");
            }
        }

        private string panelTitle = String.Empty;

        ///<summary>
        /// Initializes a new instance of the <see cref="MainWindowViewModel"/> class.
        ///</summary>
        public MainWindowViewModel()
        {
            // All loading runs synchronously here: file probes, registry reads, a DNS lookup and
            // the module scan. The view model is fully populated when construction returns.
            OnFormLoad();
        }

        /// <summary>
        /// Handles online import clicks.
        /// </summary>
        public async void OnOnlineImport()
        {
            string responseXML;

            // Disabled first, so a second click cannot start another fetch while this one is
            // awaiting. It is re-enabled at the end, after either the normal path or the catch
            // block.
            EnableOnlineImport = false;

            try
            {
                // The wait cursor and busy indicator stay up for the whole background fetch and
                // are reset right after the await returns.
                MainWindow.Instance.Cursor = new Cursor(StandardCursorType.Wait);

                ShowBusy(VigilLocalization.GetString("IDS_LOADING", "Loading"));

                responseXML = "";

                // The web request runs on a thread-pool thread so the window stays responsive. The
                // reply is written to the captured responseXML local, which is read only after the
                // await has completed.
                await Task.Run(() =>
                {
                    PELRERIO.ActivationManager aContext = new PELRERIO.ActivationManager();
                    responseXML = aContext.FetchProductsRegXmlFromWebReg(SerialNumber);
                });                               

                MainWindow.Instance.Cursor = Cursor.Default;

                CloseBusy();
                // Built once because two outcomes share it: a reply containing the NONEXISTENT
                // marker, and a reply that deserializes to an empty Dvrinfo. The placeholder
                // becomes the serial number.
                string strNoModuleFoundOnline =
                    VigilLocalization.GetString("IDS_NO_MODULE_FOUND_ONLINE",
                        "VIGIL Server [XXX] has not been registered yet. Please contact technical support for further assistance")
                        .Replace(REPLACE_MESSAGE_TOKEN, SerialNumber);
                
                // An empty reply is treated as a failed connection, not as an unregistered system.
                if (responseXML.Length > 0)
                {
                    // The reader holds a lower-cased copy of the reply, so every element name,
                    // attribute and value reaches the serializer in lower case.
                    using (TextReader reader = new StringReader(responseXML.ToLower()))
                    {
                        // The marker test uses an upper-cased copy, so it matches the word in any
                        // letter case.
                        if (responseXML.ToUpper().Contains("NONEXISTENT"))
                        {
                            await Prompt(strNoModuleFoundOnline, null, VigilMessageBox.Icon.Warning, VigilMessageBox.Buttons.OK);
                        }
                        else
                        {
                            Dvrinfo dvr = (Dvrinfo)serializer.Deserialize(reader);
                            if (dvr.IsEmpty)
                            {
                                await Prompt(strNoModuleFoundOnline, null, VigilMessageBox.Icon.Warning, VigilMessageBox.Buttons.OK);
                            }
                            else
                            {
                                // Passing false selects the online wording for the messages
                                // ParserRegXml shows.
                                ParserRegXml(dvr, false);
                            }
                        }
                    }
                }
                else
                {
                    await Prompt(VigilLocalization.GetString("IDS_UNABLE_CONNECT_WEB_REG", "Unable to connect to the online registration server. Please check your internet connection and try again or contact your technical support representative."), null, VigilMessageBox.Icon.Warning, VigilMessageBox.Buttons.OK);
                }
            }
            catch
            {
                // Any exception raised inside the try block ends here with one generic message.
                // This covers the fetch, deserialization, and the prompts inside the block.
                await Prompt(VigilLocalization.GetString("IDS_FAILED_REGISTER_ONLINE", "The online import failed. Please try again or contact your technical support representative for assistance."), null, VigilMessageBox.Icon.Warning, VigilMessageBox.Buttons.OK);
            }

            EnableOnlineImport = true;
        }

        /// <summary>
        /// Handles local import click
        /// </summary>
        public async void OnLocalImport()
        {
            // Offers a single-selection dialog limited to .xml files. The chosen file then goes
            // through the same lower-casing and parsing path as online import.
            var dlg = new OpenFileDialog();
            dlg.Filters = new List<FileDialogFilter>()
            {
                new FileDialogFilter()
                {
                    Name = "XML Files",
                    Extensions = { "xml" }
                }
            };
            dlg.AllowMultiple = false;

            // ShowAsync returns null when the dialog is cancelled. A non-null array is also
            // checked for length before its first entry is taken.
            var result = await dlg.ShowAsync(MainWindow.Instance);
            if(result != null)
            {
                if(result.Length > 0)
                {
                    string filePath = result[0];

                    try
                    {
                        using (StreamReader streamReader = File.OpenText(filePath))
                        {
                            // The whole file is read and lower-cased, matching what online import
                            // gives the serializer.
                            using (TextReader reader = new StringReader(streamReader.ReadToEnd().ToLower()))
                            {
                                Dvrinfo dvr = (Dvrinfo)serializer.Deserialize(reader);
                                // Passing true selects the local-file wording in ParserRegXml's
                                // messages.
                                ParserRegXml(dvr, true);
                            }
                        }
                    }
                    catch (InvalidOperationException error) when (error.InnerException is XmlException)
                    {
                        // Malformed XML reaches here as an InvalidOperationException wrapping an
                        // XmlException and gets the short read-failure message. Every other
                        // exception falls through to the next handler, which shows the full
                        // exception text with an error icon.
                        await Prompt(VigilLocalization.GetString("IDS_FAILED_READ_FILE", "Failed to read imported file."), null, VigilMessageBox.Icon.Warning, VigilMessageBox.Buttons.OK);
                    }
                    catch (Exception error)
                    {
                        await Prompt(error.ToString(), null, VigilMessageBox.Icon.Error, VigilMessageBox.Buttons.OK);
                    }
                }
            }
        }

        /// <summary>
        /// Add the license key to database
        /// </summary>
        public async void OnRegister()
        {
            // Checked before the key is touched. Without the right, only the administrator warning
            // appears and nothing is registered.
            if(Registration.IsAllowedToRegister())
            {
                // Removes whitespace around a pasted key.
                string registrationHexKey = RegistrationKey.Trim();

                // The selected description is mapped back to a module id through
                // VigilRegisterContants, and the id and trimmed key are passed to
                // Registration.Register.
                if(Registration.Register(VigilRegisterContants.GetRegisterModuleID((string) SelectedItemUnregistredModules ?? string.Empty), registrationHexKey))
                {
                    // On success the lists are rebuilt, so the module moves from the unregistered
                    // picker to the registered list, and the key box is cleared for the next key.
                    RefreshList();
                    RegistrationKey = string.Empty;
                }
                else
                {
                    // The placeholder is filled with the company name. After the prompt closes,
                    // focus returns to the key text box so the user can correct the key.
                    await Prompt(VigilLocalization.GetString("IDS_INFINVALIDKEY", "The supplied key is not a valid registration key. Please contact [XXX] to obtain a valid key.").Replace(REPLACE_MESSAGE_TOKEN, companyName), null, VigilMessageBox.Icon.Warning, VigilMessageBox.Buttons.OK);
                    ((MainWindow)MainWindow.Instance).RegistrationKeyTexBox.Focus(NavigationMethod.Unspecified);
                }
            }
            else
            {
                await Prompt(VigilLocalization.GetString("IDS_MUSTBEADMIN", @"You must be logged in as a Windows Administrator to perform this function.\r\n\r\nPlease ensure that the Windows auto login is either disabled, or that it is set up to use an Administrator account."), null, VigilMessageBox.Icon.Warning, VigilMessageBox.Buttons.OK);
            }
        }

        /// <summary>
        /// Opens the key request dialog, seeded with the serial number, host address and site name
        /// that OnFormLoad gathered. The dialog's own OnFormLoad is called after those three values
        /// are assigned, and the dialog is then awaited.
        /// </summary>
        public async void OnKeyRequestForm()
        {
            var vm = new RegistrationInformationViewModel();
            vm.SerialNumber = SerialNumber;
            vm.Ip = ip;
            vm.DvrName = dvrName;
            vm.OnFormLoad();

            await ShowDialog(vm);
        }

        public async void OnKeyUp(int selectedIndex)
        {
            // An index of -1 (no row selected) or one past the end of the list does nothing, with
            // no prompt shown.
            if (selectedIndex >= 0 && selectedIndex < RegisteredModules.Count)
            {
                if(Registration.IsAllowedToRegister())
                {
                    Module module = RegisteredModules[selectedIndex];
                    // The confirmation names the module by its description, the same text shown in
                    // the registered list.
                    string promptText = VigilLocalization.GetString("IDS_UNREGISTER_PROMPT", "Are you sure you want to unregister the module:") + " " + module.Product;
                    if (await Prompt(promptText, null, VigilMessageBox.Icon.Warning, VigilMessageBox.Buttons.YesNo) == VigilMessageBox.Result.Yes)
                    {
                        // you must unregister
                        if (Convert.ToBoolean(Registration.Unregister(module.Id)))
                        {
                            // On success the lists are rebuilt. The module reappears in the
                            // unregistered picker, provided its executable is still on disk.
                            RefreshList();
                        }
                        else
                        {
                            await Prompt(VigilLocalization.GetString("IDS_UNREGISTER_FAILED", "Unregister module failed for the following module:") + " " + module.Product, null, VigilMessageBox.Icon.Warning, VigilMessageBox.Buttons.OK);
                        }
                    }
                }
                else
                {
                    await Prompt(VigilLocalization.GetString("IDS_MUSTBEADMIN", @"You must be logged in as a Windows Administrator to perform this function.\r\n\r\nPlease ensure that the Windows auto login is either disabled, or that it is set up to use an Administrator account."), null, VigilMessageBox.Icon.Warning, VigilMessageBox.Buttons.OK);
                }
            }
        }

        /// <summary>
        /// The kiosk reboot check in OnFormUnload runs first, then the window closes.
        /// </summary>
        public void OnExit()
        {
            OnFormUnload();
            Close();
        }

        //Private
        private void OnFormLoad()
        {
            // Loaded first so that Title and the messages built later use the branding name.
            companyName = GetOEMCompanyName();
                        
            // Walks every value of EnumProductType. A product is added to InstalledProducts only
            // when ProductInstallationInfo finds one of its executables with a parseable file
            // version.
            foreach (int i in Enum.GetValues(typeof(EnumProductType)))
            {
                string name = string.Empty;
                string ver = string.Empty;
                string path = string.Empty;

                if (ProductInstallationInfo((EnumProductType)i, ref name, ref ver, ref path))
                {
                    InstalledProducts.Add(new Product { Name = name, Version = ver, Path = path });
                }
            }

            ip = GetIPAddress();

            // Read again here, although the property initializer has already set it.
            SerialNumber = Registration.GetMacAddress();

            // The fourth argument is the default handed to RegistryUtil: "DVR Site" for the site
            // name, and false for the kiosk flag on the next line.
            dvrName = RegistryUtil.ReadStringValue(RegistryHive.LocalMachine, REG_KEY_VIGIL_DVR, REG_KEY_DVR_NAME, "DVR Site", RegistryView.Default);

            isKioskMode = RegistryUtil.ReadBoolValue(RegistryHive.LocalMachine, REG_KEY_VIGIL_DVR, "KioskModeEnabled", false, RegistryView.Default);

            RefreshList();

            // EnableLocalImport and EnableRegistrationKeyTextBlock are plain auto-properties that
            // raise no change notification. Setting them here, inside the constructor, happens
            // before any view binds to them.
            EnableLocalImport = true;
            EnableOnlineImport = true;
            EnableRegisterKey = true;
            EnableRegistrationKeyTextBlock = true;
        }

        private void OnFormUnload()
        {
            // A reboot through ServerRebooter is requested only when kiosk mode is on and the
            // named process is running. In every other case, exit just closes the window.
            if (isKioskMode)
            {
                if(Global.ProcessIsRunning("vigil.exe"))
                {
                    ServiceUtil.ServerRebooter.Reboot();
                }
            }
        }

        /// <summary>
        /// Fills the name, version and path for one product type and returns whether it counts as
        /// installed. The name comes from a branding file, a localized string, or a literal. Each
        /// candidate executable path is then probed.
        /// </summary>
        private bool ProductInstallationInfo(EnumProductType productType, ref string productName, ref string productVersion, ref string productPath)
        {
            List<string> productPaths = new List<string>();
            switch (productType)
            {
                case EnumProductType.eServer:
                    productName = GetOEMProductName(EnumOEMProductType.eOEMServer);
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX64(), @"Server\Service\svcvigil.exe"));
                    break;
                case EnumProductType.eClient:
                    productName = GetOEMProductName(EnumOEMProductType.eOEMClient);
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX64(), @"Client\Vigil Client.exe"));
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"VIGIL Client\vigil client.exe"));
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"Client\vigil client.exe"));
                    break;
                case EnumProductType.eVRM:
                    productName = GetOEMProductName(EnumOEMProductType.eOEMVRM);
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"VRM\VIGILVRM.exe"));
                    break;
                case EnumProductType.eGatekeeper:
                    productName = GetOEMProductName(EnumOEMProductType.eOEMGatekeeper);
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"Gatekeeper\Gatekeeper.exe"));
                    break;
                case EnumProductType.eHMClient:
                    productName = GetOEMProductName(EnumOEMProductType.eOEMHMClient);
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"HealthMonitor\VigilHM.exe"));
                    break;
                case EnumProductType.eHDViewer:
                    productName = VigilLocalization.GetString("IDS_HD_VIEWER", "");
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"HD Viewer\VigilHDViewer.exe"));
                    break;
                case EnumProductType.eVCMServer:
                    productName = GetOEMProductName(EnumOEMProductType.eOEMVCM);
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"SVCVCM.exe"));
                    break;
                case EnumProductType.eVCMClient:
                    productName = GetOEMProductName(EnumOEMProductType.eOEMVCMClient);
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"VCM Client\VCM.exe"));
                    break;
                case EnumProductType.eVPOS:
                    productName = GetOEMProductName(EnumOEMProductType.eOEMVPOS);
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX64(), @"Server\VPOS Service\SVCPOSMonitor64.exe"));
                    break;
                case EnumProductType.eGatekeeperVS:
                    productName = GetOEMProductName(EnumOEMProductType.eOEMGatekeeperVS);
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"GatekeeperVS\GatekeeperVS.exe"));
                    break;
                case EnumProductType.eVFS:
                    productName = VigilLocalization.GetString("IDS_VFS_SERVER", "");
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"VFS\SVCFileSystem.exe"));
                    break;
                case EnumProductType.eMVRLCD:
                    productName = VigilLocalization.GetString("IDS_MVR_LCD", "");
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"picoLCD\picoLCD.exe"));
                    break;
                case EnumProductType.eEasyView:
                    productName = VigilLocalization.GetString("IDS_EASY_VIEW", "");
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"EasyView\TSI.exe"));
                    break;
                case EnumProductType.eVDMClient:
                    productName = VigilLocalization.GetString("IDS_VDS_CLIENT_CAPTION", "");
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"VDM\VDMClient.exe"));
                    break;
                case EnumProductType.eVDM:
                    productName = VigilLocalization.GetString("IDS_VDS_MONITOR_NAME", "");
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"VDM\VDM.exe"));
                    break;
                case EnumProductType.eSVCVDM:
                    productName = VigilLocalization.GetString("IDS_VDSSERVER", "");
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"VDM\SVCVDM.exe"));
                    break;
                case EnumProductType.eSweepLog:
                    productName = VigilLocalization.GetString("IDS_SWEEPLOG_SERVER", "");
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"SWEEPLOG\SVCSweepLog.exe"));
                    break;
                case EnumProductType.eMediaServer:
                    productName = VigilLocalization.GetString("IDS_MEDIA_SERVER_NAME", "");
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX64(), @"Server\Media Server\MediaSrv.exe"));
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"Media Server\MediaSrv.exe"));
                    break;
                case EnumProductType.eInstallWizard:
                    productName = "VIGIL Installation Wizard";
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"Installation Wizard\VIGIL Installation Wizard.exe"));
                    break;
                case EnumProductType.eDVRLink:
                    productName = "DVR Link";
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"VIGIL Client\DVRLink.exe"));
                    break;
                case EnumProductType.eANPR:
                    productName = "ANPR Utility";
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"ANPR\Vigil ANPR.exe"));
                    break;
                case EnumProductType.eEasySetupWizard:
                    productName = "VIGIL Easy Setup Wizard";
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"Easy Installation Wizard\VIGIL Easy Setup Wizard.exe"));
                    break;
                case EnumProductType.eAnalogUtility:
                    productName = "VIGIL Analog Settings Utility";
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"Analog Settings Utility\VIGIL Analog Settings Utility.exe"));
                    break;
                case EnumProductType.eCloudPlugin:
                    productName = "VIGIL Cloud Plugin";
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX64(), @"Cloud Plugin\VIGILCloudPlugin.exe"));
                    break;
                default:
                    productName = "";
                    productPath = "";
                    productVersion = "";
                    break;
            }

            // Path and version are reset after the switch for every type, so values from the
            // default branch or from the caller never carry through.
            productPath = "";
            productVersion = "";

            // The loop does not stop at the first match, so when several candidates exist the last
            // one in the list supplies the path and version. For the client, if both the x64 path
            // and the last x86 path exist, the x86 one is reported.
            foreach (string path in productPaths)
            {
                if (File.Exists(path))
                {
                    productPath = path;
                    productVersion = GetFileVersion(productPath);
                }
            }

            // Installed means a file was found and its version parsed. A file without a readable
            // version yields "" and counts as absent.
            return !(string.IsNullOrEmpty(productVersion));
        }

        /// <summary>
        /// Formats as major, two-digit minor and four-digit release, where release is the larger of
        /// Build and Revision and missing parts count as 0. "5.2.0.1234" gives 5, 2 and max(1234,
        /// 0) = 1234, so "5.02.1234". "5.2" has Build and Revision of -1, so release is 0 and the
        /// result is "5.02.0000". An absent or unparseable FileVersion returns "".
        /// </summary>
        private string GetFileVersion(string productPath)
        {
            Version v;
            if (Version.TryParse(FileVersionInfo.GetVersionInfo(productPath).FileVersion ?? "", out v))
            {
                var major = Math.Max(0, v.Major);
                var minor = Math.Max(0, v.Minor);
                var release = Math.Max(0, Math.Max(v.Revision, v.Build));
                return String.Format("{0}.{1:00}.{2:0000}", major, minor, release);
            }
            return "";
        }

        /// <summary>
        /// Get OEM product name (ex. VIGIL Server, VIGIL Client, etc.)
        /// </summary>
        private string GetOEMProductName(EnumOEMProductType productType)
        {
            string idString = "";
            // Server and review station keep this server product file. The VCM client reuses the
            // VCM file.
            string productFile = COMPANY_SERVER_PRODUCT;
            switch (productType)
            {
                case EnumOEMProductType.eOEMServer:
                   // When the registry's HardwareDeviceDriver value equals REVIEWSTATION, the
                   // review-station string id is used. Any other value, including a missing one,
                   // gives the standard application name id.
                   idString = RegistryUtil.ReadStringValue(RegistryHive.LocalMachine, REG_KEY_VIGIL_DVR, "HardwareDeviceDriver", "", RegistryView.Default) == "REVIEWSTATION" ? "IDS_APPLICATIONNAME_REVIEWSTATION" : "IDS_APPLICATIONNAME";
                   break;
                case EnumOEMProductType.eOEMClient:
                    idString = "IDS_APPLICATIONNAMECLIENT";
                    productFile = COMPANY_CLIENT_PRODUCT;
                    break;
                case EnumOEMProductType.eOEMVRM:
                    idString = "IDS_APPLICATIONNAMEVRM";
                    productFile = COMPANY_VRM_PRODUCT;
                    break;
                case EnumOEMProductType.eOEMGatekeeper:
                    idString = "IDS_APPLICATIONNAMEGK";
                    productFile = COMPANY_GK_PRODUCT;
                    break;
                case EnumOEMProductType.eOEMGatekeeperVS:
                    idString = "IDS_APPLICATIONNAME_GKVS";
                    productFile = COMPANY_GKVS_PRODUCT;
                    break;
                case EnumOEMProductType.eOEMHMClient:
                    idString = "IDS_APPLICATIONNAMEHM";
                    productFile = COMPANY_HM_PRODUCT;
                    break;
                case EnumOEMProductType.eOEMVCM:
                    idString = "IDS_APPLICATIONNAMEVCM";
                    productFile = COMPANY_VCM_PRODUCT;
                    break;
                case EnumOEMProductType.eOEMVCMClient:
                    idString = "IDS_VCM_CLIENT";
                    productFile = COMPANY_VCM_PRODUCT;
                    break;
                case EnumOEMProductType.eOEMVPOS:
                    idString = "IDS_POS_REPORTER_APP_NAME";
                    productFile = COMPANY_VPOS_PRODUCT;
                    break;
                case EnumOEMProductType.eOEMReviewStation:
                    idString = "IDS_APPLICATIONNAME_REVIEWSTATION";
                    break;
                default:
                    // Unknown types return "" without reading any file.
                    return "";
            }

            // The first line of the product's branding file wins. Otherwise the localized string
            // for idString is used, and that lookup itself falls back to "".
            return ReadFirstLineFromFile(Path.Combine(Global.GetAppPath(), productFile), VigilLocalization.GetString(idString, ""));
        }        

        /// <summary>
        /// Check if product exists on disk
        /// </summary>
        public static bool IsAppValid(int moduleId)
        {
            // Maps a module id to the executables that show it is installed, and ids sharing case
            // labels share one executable. Any id not listed leaves the list empty and returns
            // false, so RefreshList hides that module entirely.
            List<string> productPaths = new List<string>();
            switch (moduleId)
            {
                case 9:
                case 13:
                case 14:
                case 15:
                case 18:
                case 19:
                case 20:
                case 1500:
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX64(), @"Server\Service\SVCVigil.exe"));
                    break;
                case 1100:
                case 1900:
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"vigil vrm\vigilvrm.exe"));
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"vrm\vigilvrm.exe"));
                    break;
                case 1200:
                case 1201:
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"HD Viewer\VigilHDViewer.exe"));
                    break;
                case 1300:
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"gatekeeper\gatekeeper.exe"));
                    break;
                case 1800:
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"GatekeeperVS\GatekeeperVS.exe"));
                    break;
                case 1400:
                case 1410:
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"SVCVCM.exe"));
                    break;
                case 1700:
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"EasyView\TSI.exe"));
                    break;
                case 3000:
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX64(), @"Client\Vigil Client.exe"));
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"VIGIL Client\vigil client.exe"));
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"Client\vigil client.exe"));
                    break;
                case 1350:
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"VDM\SVCVDM.exe"));
                    break;
                case 4000:
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"SWEEPLOG\SVCSweepLog.exe"));
                    break;
                case 2003:
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"ANPR\Vigil ANPR.exe"));
                    break;
                case 2006:
                    productPaths.Add(Path.Combine(Global.VigilFolderPathX86(), @"Facial Recognition\VIGIL Facial Recognition.exe"));
                    break;
            }

            foreach (string path in productPaths)
            {
                if (File.Exists(path))
                {
                    // Returns true at the first candidate that exists. The remaining paths are not
                    // checked.
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Applies a parsed registration document. A null document shows a failure message in local
        /// or online wording. A document with a Note is reported as a key request file. A null Dvr
        /// list returns without any message or refresh. Otherwise each entry whose serial matches
        /// this machine is processed, then the lists are rebuilt once.
        /// </summary>
        private async void ParserRegXml(Dvrinfo registerXml, bool isLocal)
        {
            string problemModule = String.Empty;
            bool found = false;

            if (registerXml != null)
            {
                if (registerXml.Note == null)
                {
                    if (registerXml.Dvr != null)
                    {
                        foreach (Dvr dvr in registerXml.Dvr)
                        {
                            // Both sides are lower-cased before comparing. The document text is
                            // already lower case, so this mainly normalizes SerialNumber.
                            if (dvr.Serialnumber != null && dvr.Serialnumber.ToLower().Equals(SerialNumber.ToLower()))
                            {
                                found = true;

                                // Checked once per matching entry. Without the right, the warning
                                // appears and none of that entry's modules are touched, but found
                                // stays true, so the not-found message is skipped.
                                if(Registration.IsAllowedToRegister())
                                {
                                    if (dvr.Moduleid != null)
                                    {
                                        // An empty module list shows a warning, and the loop below
                                        // then has nothing to do.
                                        if(dvr.Moduleid.Count == 0)
                                        {
                                            string aReg = isLocal ? VigilLocalization.GetString("IDS_NO_MODULE_FOUND_LOCAL", "No 'moduleID' field found in [XXX] VIGIL Server. Please check import file!") : VigilLocalization.GetString("IDS_NO_MODULE_FOUND_ONLINE", "VIGIL Server [XXX] has not been registered yet. Please contact technical support for further assistance.");
                                            aReg = aReg.Replace(REPLACE_MESSAGE_TOKEN, SerialNumber);
                                            await Prompt(aReg, null, VigilMessageBox.Icon.Warning, VigilMessageBox.Buttons.OK);
                                        }

                                        foreach (Moduleid modid in dvr.Moduleid)
                                        {
                                            // Entries lacking a key or an id are skipped without a
                                            // message. The id text is parsed with Int32.Parse.
                                            if(modid.Key != null && modid.Id != null )
                                            {
                                                string key = modid.Key;
                                                int id = Int32.Parse(modid.Id);

                                                // Registration is attempted before the license limit
                                                // is examined.
                                                bool regRes = Registration.Register(id, key);

                                                if (modid.Licenselimit != null)
                                                {
                                                    // When a limit is present but empty or at most zero
                                                    // (for example "0" or "-1"), the module just
                                                    // registered is unregistered and skipped. It is then
                                                    // never listed as a problem, whatever the result of
                                                    // the registration. An absent limit leaves the
                                                    // registration in place.
                                                    if (String.IsNullOrEmpty(modid.Licenselimit) || Int64.Parse(modid.Licenselimit) <= 0)
                                                    {                                            
                                                        Registration.Unregister(id);
                                                        continue;
                                                    }
                                                }

                                                if (!regRes)
                                                {
                                                    // Each module that failed registration is added on
                                                    // its own line, indented by eight spaces, for the
                                                    // combined message.
                                                    problemModule += "        " + modid.Modulename + "\n";
                                                }
                                            }
                                        }

                                        if (problemModule.Length > 0)
                                        {                                       
                                            // Joins the invalid-key text, filled with the company
                                            // name, to the heading and the list of failed modules.
                                            var errMsg = VigilLocalization.GetString("IDS_INFINVALIDKEY", "The supplied key is not a valid registration key. Please contact [XXX] to obtain a valid key.").Replace(REPLACE_MESSAGE_TOKEN, companyName) + "\n\n" + VigilLocalization.GetString("IDS_KEY_REQUIRED_FOR_FOLLOWING_MODULES", "A valid key is required for each of the following modules:") + "\n" + problemModule;
                                            await Prompt(errMsg, null, VigilMessageBox.Icon.Warning, VigilMessageBox.Buttons.OK);
                                        }
                                    }
                                }
                                else
                                {
                                    await Prompt(VigilLocalization.GetString("IDS_MUSTBEADMIN", @"You must be logged in as a Windows Administrator to perform this function.\r\n\r\nPlease ensure that the Windows auto login is either disabled, or that it is set up to use an Administrator account."), null, VigilMessageBox.Icon.Warning, VigilMessageBox.Buttons.OK);
                                }
                            }
                        }

                        if (!found)
                        {
                            // No matching serial: local import reports an unreadable file, while
                            // online import reports this serial number as not yet registered.
                            var aReg = isLocal ? VigilLocalization.GetString("IDS_FAILED_READ_FILE", "Failed to read imported file.") : VigilLocalization.GetString("IDS_NO_MODULE_FOUND_ONLINE", "VIGIL Server [XXX] has not been registered yet. Please contact technical support for further assistance").Replace(REPLACE_MESSAGE_TOKEN, SerialNumber);
                            await Prompt(aReg, null, VigilMessageBox.Icon.Warning, VigilMessageBox.Buttons.OK);
                        }

                        // Runs once after all entries are handled, even when nothing matched, so
                        // the window always reflects the current registration state.
                        RefreshList();
                    }
                }
                else
                {
                    await Prompt(VigilLocalization.GetString("IDS_REG_IMPORTED_REQUEST_FILE", "The selected file is a key request file and not a valid registration file.  Please contact your sales / support representative for assistance with registering your system."), null, VigilMessageBox.Icon.Warning, VigilMessageBox.Buttons.OK);
                }
            }
            else
            {
                // Local import reports an unreadable file, and online import reports a failed
                // import.
                var aReg = isLocal ? VigilLocalization.GetString("IDS_FAILED_READ_FILE", "Failed to read imported file.") : VigilLocalization.GetString("IDS_FAILED_REGISTER_ONLINE", "The online import failed. Please try again or contact your technical support representative for assistance.");
                await Prompt(aReg, null, VigilMessageBox.Icon.Warning, VigilMessageBox.Buttons.OK);
            }
        }

        /// <summary>
        /// Fill the list
        /// </summary>
        private void RefreshList()
        {
            // Both collections are cleared and rebuilt from scratch on every call.
            RegisteredModules.Clear();
            UnregisteredModules.Clear();

            // Every known module description is mapped to its id. Only modules whose executable
            // IsAppValid finds are shown at all.
            string[] moduleDescriptions = VigilRegisterContants.GetRegisterModuleDescriptions();
            List<string> tempUnregList = new List<string>();

            foreach(string description in moduleDescriptions)
            {
                int id = VigilRegisterContants.GetRegisterModuleID(description);

                if(IsAppValid(id))
                {
                    if (Registration.IsModuleRegistered(id))
                    {
                        int licenseCount = Registration.GetLicenseCount(id);
                        // Examples: a count of 0 or 99999 shows "Unlimited", while 10 shows "10".
                        string licStr = licenseCount <= 0 || licenseCount >= UNLIMITED_LICENSE_COUNT ? VigilLocalization.GetString("IDS_UNLIMITED", "Unlimited") : licenseCount.ToString();

                        RegisteredModules.Add(new Module()
                        {
                            Product = description,
                            LicenseLimit = licStr,
                            Id = id
                        });
                    }
                    else
                    {
                        tempUnregList.Add(description);
                    }
                }
            }

            // Sort unregistered modules
            tempUnregList.Sort();

            // Items are added in the sorted order built above, so the picker lists unregistered
            // modules alphabetically.
            foreach (string module in tempUnregList)
            {
                UnregisteredModules.Add(module);
            }

            // The picker, key box and Register command are enabled only while at least one
            // unregistered module can be chosen.
            if (UnregisteredModules.Count > 0)
            {
                SelectedIndexUnregisteredModules = 0;
                EnableUnregisteredModules = true;
                EnableRegisterCommand = true;
                EnableRegisterKey = true;
            }
            else
            {
                EnableUnregisteredModules = false;
                EnableRegisterCommand = false;
                EnableRegisterKey = false;
            }
        }

        /// <summary>
        /// Get OEM company name
        /// </summary>
        private string GetOEMCompanyName()
        {
            // Reads the first line of the company branding file, falling back to the default
            // company name.
            return ReadFirstLineFromFile(Path.Combine(Global.GetAppPath(), COMPANY_NAME_FILE), DEFAULT_COMPANY_NAME);
        }

        private string ReadFirstLineFromFile(string filePath, string defaultString = "")
        {
            try
            {
                // File.ReadLines is lazy, and First reads only the first line. An empty file makes
                // First throw, so a missing, empty or unreadable file returns defaultString.
                return File.ReadLines(filePath).First();
            }
            catch
            {
                return defaultString;
            }
        }

        /// <summary>
        /// Gets the IP address for the current host.
        /// </summary>
        /// <returns>The IP address as a string.</returns>
        public static string GetIPAddress()
        {
            // A host name that is already an IP literal is used directly. Otherwise the first
            // address from the DNS lookup is returned, which may be IPv4 or IPv6 depending on the
            // order returned. An empty lookup result makes First throw.
            var hostname = Dns.GetHostName();

            IPAddress ipAdrress;
            if (!IPAddress.TryParse(hostname, out ipAdrress))
            {
                ipAdrress = Dns.GetHostAddresses(hostname).First();
            }

            return ipAdrress.ToString();
        }
    }
}
