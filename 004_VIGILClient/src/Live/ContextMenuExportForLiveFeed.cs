/*
 * Context menu for a live feed that saves a still snapshot to one or more export destinations and
 * can burn it to CD/DVD. A menu click runs Export, which picks destinations in the chooser dialog
 * and stores that choice through InstantExportHelper. ExportByDefaultPaths skips the dialog and
 * reads the stored choice instead. Both then call SetBurnerDestination, which sets IsCDExport and
 * registers disc destinations, before ExportMainFile saves and burns. The per-run flags and the
 * destination and path lists are fields that each run resets at its start.
 */
using ATLCANNEDFEEDCLIENTLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TelreRex;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Localization;
using Vigil.Resources;
using Vigil.Utils.Extensions.String;
using VIGILClient.ClientSettings;
using VIGILClient.Export;
using VIGILClient.VIGILCom.Helpers;

namespace VIGILClient.Live
{
    public class ContextMenuExportForLiveFeed : ContextMenuStripBase
    {
        /// <summary>
        /// Created on the first run that has a disc destination, then reused by later runs.
        /// ExportMainFile touches it only when IsCDExport is set, and that flag is set only right
        /// after the burner exists.
        /// </summary>
        private CCD_DVDBurner Burner;
        private CDestinationChooser DestChooser = new CDestinationChooser();
        private bool IsExported;
        private bool IsCDExportSuccess;
        private bool IsCDExport;
        private bool bHasServerLocalExports = false;
        /// <summary>
        /// Destinations of the current run; entry i pairs with entry i of _selectedFullFileNames,
        /// which is the path the snapshot is written to.
        /// </summary>
        private List<CDestination> _selectedDestinations = new List<CDestination>();
        private List<string> _selectedFullFileNames = new List<string>();
        private eExportType _exportType = eExportType.eEXPORT_JPEG;
        /// <summary>
        /// The currentView choice from the last menu click, reused by ExportByDefaultPaths so a
        /// dialog-free export repeats it; false until an item is clicked.
        /// </summary>
        private bool _previousPtzExported;
        private LiveFeed _liveFeed;

        public ContextMenuExportForLiveFeed(LiveFeed liveFeed)
        {
            InitializeComponent();
            _liveFeed = liveFeed;
            _exportType = eExportType.eEXPORT_JPEG;
            DestinationChooserHelper.SetupDestinationBase(DestChooser);
            LoadEventHandler();
        }

        private bool ExportSelected { get; set; }

        /// <summary>
        /// True once the menu interaction is over, either after an export run or when the menu
        /// closes with no item clicked. Show resets it to false.
        /// </summary>
        public bool ExportFinished { get; private set; }

        protected override void LoadResourceStrings()
        {
            mnuExportBMP.Text = Languages.GetLanString(ResourceStringID.IDS_BITMAP);
            mnuExportJPG.Text = "JPG";
            mnuExportFullBMP.Text = Languages.GetLanString(ResourceStringID.IDS_FULL_BMP);
            mnuExportFullJPG.Text = Languages.GetLanString(ResourceStringID.IDS_FULL_JPG);
            mnuExportCurrentBMP.Text = Languages.GetLanString(ResourceStringID.IDS_CURRENT_BMP);
            mnuExportCurrentJPG.Text = Languages.GetLanString(ResourceStringID.IDS_CURRENT_JPG);
        }

        /// <summary>
        /// Full and plain items pass currentView false and Current items pass true; the BMP items
        /// are hidden by InitializeComponent with Available = false.
        /// </summary>
        private void LoadEventHandler()
        {
            mnuExportBMP.Click += (sender, e) => Export(eExportType.eEXPORT_BMP, false);
            mnuExportJPG.Click += (sender, e) => Export(eExportType.eEXPORT_JPEG, false);
            mnuExportFullBMP.Click += (sender, e) => Export(eExportType.eEXPORT_BMP, false);
            mnuExportFullJPG.Click += (sender, e) => Export(eExportType.eEXPORT_JPEG, false);
            mnuExportCurrentBMP.Click += (sender, e) => Export(eExportType.eEXPORT_BMP, true);
            mnuExportCurrentJPG.Click += (sender, e) => Export(eExportType.eEXPORT_JPEG, true);
        }

        /// <summary>
        /// Exports without a dialog to the destinations from InstantExportHelper.GetDestinations
        /// and reports success through the live feed's message. With no destinations nothing is
        /// written and nothing is shown, but ExportFinished is still set.
        /// </summary>
        public void ExportByDefaultPaths(eExportType exportType)
        {
            _exportType = exportType;
            IsExported = false;
            IsCDExport = false;
            IsCDExportSuccess = false;
            string defaultFileName = string.Empty;

            //Set the default destination to local file
            SetDefaultFileName(ref defaultFileName);
            _selectedDestinations = InstantExportHelper.GetDestinations();

            if (_selectedDestinations.Count > 0)
            {
                _selectedFullFileNames.Clear();
                for (var i = 0; i < _selectedDestinations.Count; i++)
                {
                    var dest = _selectedDestinations[i];
                    // ChangeExtension adds .jpg or replaces the generated name's extension, so
                    // snap.bmp would become snap.jpg. Every destination gets the same name under
                    // its own path.
                    var unalteredFileName = Path.ChangeExtension(dest.Path.AppendDirectorySeparator() + defaultFileName, ".jpg");
                    dest.FileName = unalteredFileName;
                    dest.UnalteredFileName = unalteredFileName;
                    dest.UnalteredPath = dest.RootPath;
                    // Disc destinations save to a temporary file that the burner writes later. An
                    // existing TempFilename is reused; otherwise Path.GetTempFileName creates a
                    // new empty file.
                    if(dest.DriveType==DestinationDriveType.eCDR_DVDR)
                        _selectedFullFileNames.Add(string.IsNullOrEmpty(dest.TempFilename) ? Path.GetTempFileName() : dest.TempFilename);
                    else
                        _selectedFullFileNames.Add(unalteredFileName);
                }

                SetBurnerDestination();

                ExportMainFile(_previousPtzExported);
                // IsExported is true only if every path was saved. An empty path list also leaves
                // it false and shows this error.
                if (!IsExported)
                {
                    VigilMessageBox.Show(Languages.GetLanString(ResourceStringID.IDS_DESTEXPORTERR), Languages.GetLanString(ResourceStringID.IDS_ERREXPORT), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // IsExported is already true here, so this test means there was no disc
                    // destination or the burn succeeded. A failed or cancelled burn gets neither
                    // the error nor the success message.
                    if ((!IsCDExport && IsExported) || (IsCDExport && IsCDExportSuccess))
                    {
                        _liveFeed.ShowMessage(Languages.GetLanString(ResourceStringID.IDS_STILL_SHOT_SAVED));
                    }
                }
            }

            ExportFinished = true;
        }

        /// <summary>
        /// Exports only when the destination dialog returns true. Cancelling or a dialog failure
        /// goes straight to setting ExportFinished.
        /// </summary>
        private void Export(eExportType exportType, bool currentView)
        {
            _previousPtzExported = currentView;
            _exportType = exportType;
            IsExported = false;
            IsCDExport = false;
            IsCDExportSuccess = false;
            string defaultFileName = string.Empty;
            bool result = false;

            //Set the default destination to local file
            SetDefaultFileName(ref defaultFileName);

            result = ChoosePosition();

            if (result == true)
            {
                //Save the selected destinations
                InstantExportHelper.SaveDestinations(_selectedDestinations);

                SetBurnerDestination();

                ExportMainFile(currentView);
                if (!IsExported)
                {
                    VigilMessageBox.Show(Languages.GetLanString(ResourceStringID.IDS_DESTEXPORTERR),
                        Languages.GetLanString(ResourceStringID.IDS_ERREXPORT), MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                else
                {
                    if ((!IsCDExport && IsExported) || (IsCDExport && IsCDExportSuccess))
                    {
                        VigilMessageBox.Show(Languages.GetLanString(ResourceStringID.IDS_EXPORTSUCCESS),
                            Languages.GetLanString(ResourceStringID.IDS_SUCCESS), MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
            }

            ExportFinished = true;
        }

        private void SetDefaultFileName(ref string defaultFileName)
        {
            defaultFileName = FilenameHelper.GenerateDefaultStillshotFilename(_liveFeed);
            DestChooser.DefaultFileName = defaultFileName;
        }

        /// <summary>
        /// Passes the stored destinations into the dialog by ref, then replaces both lists with the
        /// chooser's selection. One COM error code gets a temp-file message and returns false; any
        /// non-COM exception also returns false.
        /// </summary>
        private bool ChoosePosition()
        {
            _selectedFullFileNames.Clear();
            _selectedDestinations = InstantExportHelper.GetDestinations();
            DestChooser.OtherDestinationAvailable = (bool)SettingsManager.GetSettingInstance<DestinationsSettings>().EnableOtherDestination;
            bool DestChooserResult;
            DialogResult resul = DialogResult.None;
            string disabledText = Languages.GetLanString(ResourceStringID.IDS_DISABLED);

            try
            {
                DestChooserResult = DestChooser.ChooseDestinations(_exportType, ref _selectedDestinations, ref resul, false, disabledText, false, false);

                _selectedDestinations = DestChooser.SelectedDestinations;
                _selectedFullFileNames = DestChooser.SelectedFullFileNames;
            }
            catch (COMException e)
            {
                if (e.ErrorCode == unchecked((int)0x800A01E1))
                {
                    VigilMessageBox.Show(Languages.GetLanString(ResourceStringID.IDS_CLIENT_CANT_CREATE_TEMP_FILE), Languages.GetLanString(ResourceStringID.IDS_ERRORCAPTION), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
                // A throw inside a catch is not handled by the sibling catch below, so any other
                // COM error reaches the caller.
                throw;
            }
            catch (Exception)
            {
                DestChooserResult = false;
            }

            return DestChooserResult;
        }

        /// <summary>
        /// IsCDExport ends true if any destination is a disc drive. The burner receives the
        /// destination object itself, not its path.
        /// </summary>
        private void SetBurnerDestination()
        {
            string destFileName = string.Empty;
            bHasServerLocalExports = DestChooser.SelectedRemoteDestinations.Count() > 0;
            for (var i = 0; i < _selectedDestinations.Count; i++)
            {
                if (_selectedFullFileNames.Count > i)
                {
                    destFileName = _selectedFullFileNames[i];
                }

                if (_selectedDestinations[i].DriveType == DestinationDriveType.eCDR_DVDR)
                {
                    if (Burner == null)
                    {
                        Burner = new CCD_DVDBurner();
                    }

                    IsCDExport = true;

                    Burner.SetDestinationAndFile(_selectedDestinations[i]);
                }
            }
        }

        private void ExportMainFile(bool currentView)
        {
            for (var i = 0; i < _selectedFullFileNames.Count; i++)
            {
                if (_exportType == eExportType.eEXPORT_BMP)
                {
                    // SaveSnapshot runs before the && test, so every path is still written after a
                    // failure. For example, results true, false, true give IsExported true, false,
                    // false. BMP uses a fixed quality of 100, while JPEG uses the chooser's
                    // JPGQuality.
                    IsExported = _liveFeed.LiveFeedObject.SaveSnapshot(_selectedFullFileNames[i], false, 100, currentView) && (i == 0 || IsExported);
                }
                else
                {
                    // IsExported stays true only while every destination so far has been saved.
                    IsExported = _liveFeed.LiveFeedObject.SaveSnapshot(_selectedFullFileNames[i], true,
                        DestChooser.JPGQuality, currentView) && (i == 0 || IsExported);
                }
            }

            //Burn
            if (IsCDExport)
            {
                // Any exception from the burner ends this step with IsCDExportSuccess still false.
                try
                {
                    if (Burner.RecordersAreAvailable)
                    {
                        var mediaFound = Burner.IsInsertedMidea;

                        // Prompts until media is found or the user picks Cancel, and DoEvents lets
                        // pending UI messages run before each prompt. After Cancel, mediaFound
                        // stays false and nothing is burned.
                        while (!mediaFound)
                        {
                            Application.DoEvents();
                            var mbResult = VigilMessageBox.Show(Languages.GetLanString(ResourceStringID.IDS_NO_DISK_IN_DRIVE),
                                                Languages.GetLanString(ResourceStringID.IDS_MEDIA_CONTROL),
                                                MessageBoxButtons.RetryCancel,
                                                MessageBoxIcon.Warning);
                            if (mbResult == DialogResult.Cancel)
                            {
                                break;
                            }

                            mediaFound = Burner.IsInsertedMidea;
                        }

                        if (mediaFound)
                        {
                            if (Burner.IsWriteableCDDVD || Burner.IsRewriteableCDDVD)
                            {
                                Burner.Burn();
                                IsCDExportSuccess = true;
                            }
                            else
                            {
                                VigilMessageBox.Show(
                                    Languages.GetLanString(ResourceStringID.IDS_NO_DISK_IN_DRIVE),
                                    Languages.GetLanString(ResourceStringID.IDS_MEDIA_CONTROL), MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else
                    {
                        VigilMessageBox.Show(Languages.GetLanString(ResourceStringID.IDS_RECORDER_IS_IN_UNUSABLE_STATE),
                                      Languages.GetLanString(ResourceStringID.IDS_MEDIA_CONTROL),
                                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Hides rather than overrides the base Show(Point), so the flags are reset only when it is
        /// called through this type.
        /// </summary>
        public new void Show(System.Drawing.Point point)
        {
            ExportFinished = false;
            ExportSelected = false;
            base.Show(point);
        }

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            ExportSelected = true;
            base.OnItemClicked(e);
        }

        /// <summary>
        /// After a click, ExportFinished is left for the export run to set. A dismissal with no
        /// click marks the interaction finished at once.
        /// </summary>
        protected override void OnClosing(ToolStripDropDownClosingEventArgs e)
        {
            ExportFinished = ExportSelected ? ExportFinished : true;
            base.OnClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing && (components != null))
                {
                    mnuExportBMP.Dispose();
                    mnuExportJPG.Dispose();
                    mnuExportBMP = null;
                    mnuExportJPG = null;
                }

                DestChooser = null;
                _liveFeed = null;
                base.Dispose(disposing);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mnuExportBMP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportJPG = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportFullBMP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportFullJPG = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportCurrentBMP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportCurrentJPG = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // mnuExportBMP
            // 
            this.mnuExportBMP.Name = "mnuExportBMP";
            this.mnuExportBMP.Size = new System.Drawing.Size(133, 22);
            this.mnuExportBMP.Text = "Still Bitmap";
            this.mnuExportBMP.Available = false;
            // 
            // mnuExportJPG
            // 
            this.mnuExportJPG.Name = "mnuExportJPG";
            this.mnuExportJPG.Size = new System.Drawing.Size(133, 22);
            this.mnuExportJPG.Text = "Still Jpeg";
            // 
            // mnuExportFullBMP
            // 
            this.mnuExportFullBMP.Name = "mnuExportFullBMP";
            this.mnuExportFullBMP.Size = new System.Drawing.Size(133, 22);
            this.mnuExportFullBMP.Text = "BMP Full Image";
            this.mnuExportFullBMP.Available = false;
            // 
            // mnuExportFullJPG
            // 
            this.mnuExportFullJPG.Name = "mnuExportFullJPG";
            this.mnuExportFullJPG.Size = new System.Drawing.Size(133, 22);
            this.mnuExportFullJPG.Text = "JPG Full Image";
            // 
            // mnuExportCurrentBMP
            // 
            this.mnuExportCurrentBMP.Name = "mnuExportCurrentBMP";
            this.mnuExportCurrentBMP.Size = new System.Drawing.Size(133, 22);
            this.mnuExportCurrentBMP.Text = "BMP Current Image";
            this.mnuExportCurrentBMP.Available = false;
            // 
            // mnuExportCurrentJPG
            // 
            this.mnuExportCurrentJPG.Name = "mnuExportCurrentJPG";
            this.mnuExportCurrentJPG.Size = new System.Drawing.Size(133, 22);
            this.mnuExportCurrentJPG.Text = "JPG Current Image";
            // 
            // contextMenuExport
            // 
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExportBMP,
            this.mnuExportJPG,
            this.mnuExportFullBMP,
            this.mnuExportCurrentBMP,
            this.mnuExportFullJPG,
            this.mnuExportCurrentJPG});
            this.Size = new System.Drawing.Size(134, 48);
            this.ResumeLayout(false);
        }
        #endregion

        public ToolStripMenuItem mnuExportBMP;
        public ToolStripMenuItem mnuExportJPG;
        public ToolStripMenuItem mnuExportFullBMP;
        public ToolStripMenuItem mnuExportFullJPG;
        public ToolStripMenuItem mnuExportCurrentBMP;
        public ToolStripMenuItem mnuExportCurrentJPG;
    }
}
