/*
 * Drives a dialog that lists registrable modules and exports the user's choice as a key-request
 * XML file. OnFormLoad fills the localized captions and rebuilds `ModulesToExport` from the module
 * descriptions, keeping only valid modules and pre-checking registered ones. RefreshHasCheckValue
 * recomputes `HasModuleSelected` after the checks change. OnSave wraps the checked modules in a
 * single `Dvr` inside a `Dvrinfo`, asks for a target file and serializes it there, then closes the
 * dialog. OnCancel closes the dialog without writing anything.
 */
using Avalonia.Controls;
using ReactiveUI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Serialization;
using Vigil.Avalonia;
using Vigil.Avalonia.ViewModels;
using Vigil.Localization;
using Vigil.Registration;
using VigilRegister.Entities;
using VigilRegister.Models;
using VigilRegister.Views;
using VigilServer.Core.Licensing;

namespace VigilRegister.ViewModels
{
    public class RegistrationInformationViewModel : ViewModelBase
    {
        /// <summary>
        /// License counts at or above this value are treated as unlimited, and OnFormLoad leaves
        /// the limit blank for them.
        /// </summary>
        private const int UNLIMITED_LICENSE_COUNT = 99999;
        /// <summary>
        /// Written into every exported file as the note text, with type "notreg".
        /// </summary>
        private const string NOTE = "This is a key request file and not a valid registration file.  Please contact your sales/support representative for assistance with registering your system.";
        private bool hasModuleSelected;

        public string SerialNumber { get; set; }
        public string Ip { get; set; }
        public string DvrName { get; set; }
        /// <summary>
        /// The setter raises change notification only when the value actually changes.
        /// </summary>
        public bool HasModuleSelected { get => hasModuleSelected; set => this.RaiseAndSetIfChanged(ref hasModuleSelected, value); }
        public ObservableCollection<Module> ModulesToExport { get; }
        public string Title { get => title; set => this.RaiseAndSetIfChanged(ref title, value); }
        public string Description { get => description; set => this.RaiseAndSetIfChanged(ref description, value); }
        public string Instructions { get => instructions; set => this.RaiseAndSetIfChanged(ref instructions, value); }
        public string SaveCaption { get => saveCaption; set => this.RaiseAndSetIfChanged(ref saveCaption, value); }
        public string CancelCaption { get => cancelCaption; set => this.RaiseAndSetIfChanged(ref cancelCaption, value); }
        public string ModulesToExportNameHeader { get => modulesToExportNameHeader; set => this.RaiseAndSetIfChanged(ref modulesToExportNameHeader, value); }
        public string ModulesToExportLicenseLimitHeader { get => modulesToExportLicenseLimitHeader; set => this.RaiseAndSetIfChanged(ref modulesToExportLicenseLimitHeader, value); }

        private string title = string.Empty;
        private string description = string.Empty;
        private string instructions = string.Empty;
        private string saveCaption = string.Empty;
        private string cancelCaption = string.Empty;
        private string modulesToExportNameHeader = string.Empty;
        private string modulesToExportLicenseLimitHeader = string.Empty;

        /// <summary>
        /// `ModulesToExport` is get-only and assigned only here, so the null check is always true
        /// during construction.
        /// </summary>
        public RegistrationInformationViewModel()
        {
            if (ModulesToExport == null)
            {
                ModulesToExport = new ObservableCollection<Module>();
            }
        }


        /// <summary>
        /// Sets `HasModuleSelected` to true when at least one row is checked. The method contains
        /// no await, so it completes synchronously.
        /// </summary>
        public async void RefreshHasCheckValue()
        {
            HasModuleSelected = ModulesToExport.Any(m => m.IsChecked);
        }

        /// <summary>
        /// Exported modules keep the list order. Each Id is written through int.ToString, and the
        /// license limit is copied as typed, which may be an empty string.
        /// </summary>
        public async void OnSave()
        {
            try
            {
                var dvrInfo = new Entities.Dvrinfo
                {
                    Note = new Entities.Note { Text = NOTE, Type = "notreg" },
                    Dvr = new List<Entities.Dvr>()
                };
                var d = new Entities.Dvr
                {
                    Dvrname = DvrName,
                    Ip = Ip,
                    Serialnumber = SerialNumber
                };
                // The list is created even when nothing is checked, so such an export still writes
                // one dvr element with no moduleid children.
                d.Moduleid = new List<Entities.Moduleid>();
                foreach (var m in ModulesToExport.Where(m => m.IsChecked))
                {
                    var mod = new Entities.Moduleid
                    {
                        Id = m.Id.ToString(),
                        Licenselimit = m.LicenseLimit,
                        Modulename = m.Product
                    };
                    d.Moduleid.Add(mod);
                }
                dvrInfo.Dvr.Add(d);

                var dialog = new SaveFileDialog();
                dialog.InitialFileName = "register.xml";
                dialog.Title = VigilLocalization.GetString("IDS_EXPORTINGTO", "Exporting to", false, true);
                dialog.Filters = new List<FileDialogFilter>
                {
                    new FileDialogFilter { Name = "XML Files", Extensions = { "xml" } }
                };

                // A null result means the user cancelled the dialog. In that case nothing is
                // written and the dialog stays open.
                var filename = await dialog.ShowAsync(RegistrationInformationView.Instance);

                if (filename != null)
                {
                    // Indent makes the writer put each element on its own indented line.
                    var xmlSerializer = new XmlSerializer(typeof(Dvrinfo));
                    var xmlSettings = new System.Xml.XmlWriterSettings
                    {
                        Indent = true
                    };
                    // Creating the writer from a file name creates the file or overwrites an
                    // existing one; the using block flushes and closes it before Close runs.
                    using (var xmlWriter = System.Xml.XmlWriter.Create(filename, xmlSettings))
                    {
                        xmlSerializer.Serialize(xmlWriter, dvrInfo);
                    }
                    // The dialog closes only after the file has been written without an exception.
                    Close();
                }
            }
            catch
            {
                // Any exception from building the data, showing the file dialog or writing the
                // file ends up in this single localized error box.
                await ShowDialog(GetMessageBoxErrorContent(VigilLocalization.GetString("IDS_EXPORTED_CONF_FAIL", "Failed to export settings.")));
            }
        }

        /// <summary>
        /// Closes the dialog without writing a file.
        /// </summary>
        public void OnCancel()
        {
            Close();
        }

        public void OnFormLoad()
        {
            try
            {
                // These lines write the backing fields directly and bypass the setters, so no
                // change notification is raised for the captions here.
                this.title= VigilLocalization.GetString("IDS_REGISTRATION", "Registration") + " " + VigilLocalization.GetString("IDS_INFORMATION", "Information");
                this.description = VigilLocalization.GetString("IDS_REG_INFO_EXPORT_DESCRIPTION", "This form allows you to select which modules and the quantities that you would like to purchase for the system.  An xml file will be created, please send this to your sales / support representative.");
                this.saveCaption = VigilLocalization.GetString("IDS_SAVE", "Save");
                // The '&' access-key marker is turned into '_', the marker Avalonia uses for
                // access keys.
                this.cancelCaption = VigilLocalization.GetString("IDS_CANCEL", "&Cancel").Replace('&','_');
                this.instructions = VigilLocalization.GetString("IDS_DOUBLE_CLICK_TO_CHANCE_VAL", "Double click License Limit to change export value.");
                this.modulesToExportLicenseLimitHeader = VigilLocalization.GetString("IDS_LICENSE_LIMIT", "License Limit");
                this.modulesToExportNameHeader = VigilLocalization.GetString("IDS_REGMODULE", "Module");

                // Clearing first keeps repeated loads from duplicating rows.
                ModulesToExport.Clear();
                foreach(var m in VigilRegisterContants.GetRegisterModuleDescriptions())
                {
                    // The numeric ID is looked up from each description string.
                    var id = VigilRegisterContants.GetRegisterModuleID(m);

                    var module = new Module
                    {
                        Product = m,
                        LicenseLimit = string.Empty,
                        Id = id
                    };

                    // Modules that fail this check are not added to the list at all.
                    if (MainWindowViewModel.IsAppValid(id))
                    {
                        // A registered module starts checked, with its current count prefilled
                        // when that count is finite.
                        if (Registration.IsModuleRegistered(id))
                        {
                            // For example, a count of 5 becomes "5". A count of 0 or of 99999 and
                            // above leaves the limit blank, but the row is still checked.
                            var count = Registration.GetLicenseCount(id);
                            module.LicenseLimit = count > 0 && count < UNLIMITED_LICENSE_COUNT ? count.ToString() : string.Empty;
                            module.IsChecked = true;
                        }
                        else
                        {
                            // An unregistered module is listed unchecked with a blank limit.
                            module.IsChecked = false;
                        }
                        ModulesToExport.Add(module);
                    }
                }
            }
            catch(Exception ex)
            {
                GetMessageBoxErrorContent(ex.ToString());
            }
        }

        /// <summary>
        /// Builds the view model for an error box with an OK button. A null or empty title is
        /// replaced with the localized "Error".
        /// </summary>
        private MessageBoxWindowViewModel GetMessageBoxErrorContent(string message, string title = "")
        {
            if (string.IsNullOrEmpty(title))
            {
                title = VigilLocalization.GetString("IDS_ERRORCAPTION", "Error");
            }
            return new MessageBoxWindowViewModel(message, title, VigilMessageBox.Icon.Error, VigilMessageBox.Buttons.OK);
        }
    }
}
