/*
 * Edits the ANPR alarm parameters of one server's cameras. On first showing, the form fetches the
 * full parameter list and fills the camera combo. Picking a camera fills the event combo, and
 * picking an event fills the plate list and confidence box. Edits are written straight into the
 * selected AnprEventParameters object, which is the same object held in settings. OK sends the
 * whole list back and closes only if the send succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vigil.Localization;
using Vigil.Log;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;

namespace VIGILClient.Analytics.ANPR
{
    using VIGILCom.VigilCommon;

    public partial class AnprAlarmSetupForm : FormVigilBase
    {
        /// <summary>
        /// Combo entry for a camera. Events is a deferred filter over settings, so its items are
        /// the shared parameter objects.
        /// </summary>
        class CameraItem
        {
            public string Name { get; set; } = "";
            public IEnumerable<AnprEventParameters> Events { get; set; } = new List<AnprEventParameters>();

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// Combo entry wrapping one event's parameters; it is shown by its rule name.
        /// </summary>
        class EventItem
        {
            public AnprEventParameters Params { get; set; } = new AnprEventParameters();
            
            public override string ToString()
            {
                return Params.RuleName;
            }
        }

        public CServer Server { get; private set; }
        /// <summary>
        /// Holds every camera's events in one list. The combos hand out references into it, and it
        /// is sent back unchanged in shape on OK.
        /// </summary>
        private List<AnprEventParameters> settings = new List<AnprEventParameters>();

        public AnprAlarmSetupForm(CServer server)
        {
            Server = server;

            InitializeComponent();
            InitializeVigilForm(false, 120);

            Text = Languages.GetLanString("IDS_ANPR_ALARM_SETTINGS")+ " [" + server.Description + "]";
        }

        private void LoadSettings()
        {
            var newSettings = AnprHelper.GetEventParameters(Server, this);
            // On failure the warning is shown, the old list is kept and the combos stay empty.
            if (newSettings == null)
            {
                VigilMessageBox.Show(
                    Languages.GetLanString("IDS_UNKNOWN_ERROR_OCCURRED"), 
                    Text, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);

                return;
            }

            settings = newSettings;
            LoadCameras();

        }

        private void LoadCameras()
        {
            cboCameras.Items.Clear();

            foreach (var i in Server.ChannelsByDisplayOrder)
            {
                var name = Server.GetCameraName(i);
                if (!Server.CameraSupportsANPRAlarm(i) || string.IsNullOrEmpty(name))
                    continue;

                // The filter is not stored as a list; it is enumerated again each time LoadEvents
                // runs.
                var eventsForCamera = settings.Where(e => e.Camera == i);
                // Cameras without events are skipped, so every listed camera has at least one
                // event and LoadEvents can safely select index 0.
                if (eventsForCamera.Count() <= 0)
                    continue;

                cboCameras.Items.Add(new CameraItem
                {
                    Name = name,
                    Events = eventsForCamera
                });
            }

            // Setting the index raises SelectedIndexChanged, which fills the events through
            // LoadEvents.
            if (cboCameras.Items.Count > 0)
                cboCameras.SelectedIndex = 0;
        }

        private void LoadEvents()
        {
            // Returns without touching the event combo when no camera is selected.
            if (!(cboCameras.SelectedItem is CameraItem selectedCamera))
                return;

            cboEvents.Items.Clear();

            foreach (var evt in selectedCamera.Events)
            {
                cboEvents.Items.Add(new EventItem
                {
                    Params = evt
                });
            }

            cboEvents.SelectedIndex = 0;
        }

        private AnprEventParameters? SelectedEvent => (cboEvents.SelectedItem as EventItem)?.Params;

        private void LoadEventParameters()
        {
            if (SelectedEvent != null)
            {
                txtPlates.Text = string.Join(Environment.NewLine, SelectedEvent.Plates);
                // MinConfidence is stored as a fraction and shown as a whole percent. Setting
                // Value raises ValueChanged, which writes the rounded value back: 0.876 shows 88
                // and is then stored as 0.88.
                udMinConfidence.Value = (decimal)Math.Round(SelectedEvent.MinConfidence * 100.0);
            }
            else
            {
                txtPlates.Text = "";
                udMinConfidence.Value = 0;
            }
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            gbAlarms.Text = Languages.GetLanString("IDS_ALARMS");
            lblCamera.Text = Languages.GetLanString("IDS_CAMERA")+":";
            lblEvent.Text = Languages.GetLanString("IDS_EVENT")+":";
            gbParameters.Text = Languages.GetLanString("IDS_PARAMETERS");
            gbPlates.Text = Languages.GetLanString("IDS_PLATES");
            lblMinConfidence.Text = Languages.GetLanString("IDS_MIN_CONFIDENCE")+":";
            btnOK.Text = Languages.GetLanString("IDS_OK");
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        #region Control Eventhandler

        private void ANPRAlarmSetupForm_Shown(object? sender, EventArgs e)
        {
            // Paints the form before loading starts.
            Refresh();
            LoadSettings();
        }
        private void CboCameras_SelectedIndexChanged(object? sender, EventArgs e)
        {
            LoadEvents();
        }
        private void CboEvents_SelectedIndexChanged(object? sender, EventArgs e)
        {
            LoadEventParameters();
        }
        /// <summary>
        /// Runs when focus leaves the plate box, for example on clicking OK, and writes into
        /// whichever event is selected at that moment.
        /// </summary>
        private void TxtPlates_Validating(object? sender, System.ComponentModel.CancelEventArgs e)
        {
            if (SelectedEvent == null)
                return;

            // Uppercases the text, turns commas, semicolons and tabs into line breaks, and removes
            // all spaces. For example, "ab 12, cd34;AB12" becomes the lines AB12, CD34 and AB12.
            var splitPlates = txtPlates.Text.ToUpper()
                .Replace(",", Environment.NewLine)
                .Replace(";", Environment.NewLine)
                .Replace("\t", Environment.NewLine)
                .Replace(" ", "");

            // Used as a set: repeated plates collapse to one key, so the example above keeps only
            // AB12 and CD34.
            var plates = new Dictionary<string, bool>();

            foreach (var p in splitPlates.Split(new string[] { Environment.NewLine }, StringSplitOptions.None))
            {
                if (string.IsNullOrWhiteSpace(p))
                    continue;

                plates[p.Trim()] = true;
            }

            SelectedEvent.Plates = plates.Keys.ToList();
            SelectedEvent.Plates.Sort();

        }
        private void UdMinConfidence_ValueChanged(object? sender, EventArgs e)
        {
            if (SelectedEvent != null)
                SelectedEvent.MinConfidence = (double)udMinConfidence.Value / 100.0;
        }

        private void BtnOK_Click(object? sender, EventArgs e)
        {
            // If the send fails, the warning is shown and the dialog stays open with the edits
            // intact.
            if (AnprHelper.SetEventParameters(Server, settings, this))
            {
                Close();
                return;
            }

            VigilMessageBox.Show(
                Languages.GetLanString("IDS_UNKNOWN_ERROR_OCCURRED"), 
                Text, 
                MessageBoxButtons.OK, 
                MessageBoxIcon.Warning);
        }

        private void BtnCancel_Click(object? sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
