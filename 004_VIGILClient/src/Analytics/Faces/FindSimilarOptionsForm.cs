/*
 * Lists the server's cameras that support faces and have a name in a checked list, all of them
 * checked at first, and on OK returns the checked camera numbers. The constructor fills the list
 * in the server's display order. BtnOK_Click rebuilds SelectedCameras from the checked items, so
 * the list is only meaningful after OK. CheckedItems follows list order, so the result keeps
 * display order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Analytics.Faces
{
    /// <summary>
    /// Picks the cameras whose faces are searched for faces similar to the selected one; every
    /// camera of the server that supports faces is offered, all of them checked.
    /// </summary>
    public class FindSimilarOptionsForm : FormVigilBase
    {
        private readonly CServer server;

        /// <summary>
        /// The checked cameras, in display order.
        /// </summary>
        public List<int> SelectedCameras { get; } = new List<int>();

        public FindSimilarOptionsForm(CServer server)
        {
            this.server = server;

            InitializeComponent();
            InitializeVigilForm(false, 120);

            foreach (int camera in server.ChannelsByDisplayOrder)
            {
                // A camera is left out either when it doesn't support faces or when its name is
                // empty.
                if (server.CameraSupportsFaces(camera) && !string.IsNullOrEmpty(server.GetCameraName(camera)))
                {
                    // The label shows the zero-based number plus one, so camera 0 named "Gate"
                    // reads "1 - Gate", while CameraNumber keeps 0 for the result; the true
                    // argument checks the item.
                    clbCameras.Items.Add(new CameraItem { CameraNumber = camera, Name = $"{camera + 1} - {server.GetCameraName(camera)}" }, true);
                }
            }
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString("IDS_FIND_SIMILAR") + " [" + server.Description + "]";
            gbCameras.Text = Languages.GetLanString("IDS_CAMERAS");
            btnOK.Text = Languages.GetLanString("IDS_OK");
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Cleared before filling, so only this pass's checks are returned; with nothing
            // checked, OK still succeeds with an empty list.
            SelectedCameras.Clear();
            foreach (CameraItem item in clbCameras.CheckedItems)
            {
                SelectedCameras.Add(item.CameraNumber);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The list displays ToString, so the user sees Name while CameraNumber travels to
        /// SelectedCameras.
        /// </summary>
        private class CameraItem
        {
            public int CameraNumber { get; set; }
            public string Name { get; set; } = "";

            public override string ToString()
            {
                return Name;
            }
        }

        private TableLayoutPanel tlpMain;
        private GroupBox gbCameras;
        private CheckedListBox clbCameras;
        private FlowLayoutPanel flpButtons;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            tlpMain = new TableLayoutPanel();
            gbCameras = new GroupBox();
            clbCameras = new CheckedListBox();
            flpButtons = new FlowLayoutPanel();
            btnOK = new Button();
            btnCancel = new Button();
            tlpMain.SuspendLayout();
            gbCameras.SuspendLayout();
            flpButtons.SuspendLayout();
            SuspendLayout();
            //
            // tlpMain
            //
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(gbCameras, 0, 0);
            tlpMain.Controls.Add(flpButtons, 0, 1);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Name = "tlpMain";
            tlpMain.Padding = new Padding(6);
            tlpMain.RowCount = 2;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle());
            //
            // gbCameras
            //
            gbCameras.Controls.Add(clbCameras);
            gbCameras.Dock = DockStyle.Fill;
            gbCameras.Name = "gbCameras";
            gbCameras.Text = "_Cameras";
            //
            // clbCameras
            //
            clbCameras.CheckOnClick = true;
            clbCameras.Dock = DockStyle.Fill;
            clbCameras.IntegralHeight = false;
            clbCameras.Name = "clbCameras";
            clbCameras.TabIndex = 0;
            //
            // flpButtons
            //
            flpButtons.AutoSize = true;
            flpButtons.Controls.Add(btnCancel);
            flpButtons.Controls.Add(btnOK);
            flpButtons.Dock = DockStyle.Fill;
            flpButtons.FlowDirection = FlowDirection.RightToLeft;
            flpButtons.Name = "flpButtons";
            //
            // btnOK
            //
            btnOK.Name = "btnOK";
            btnOK.TabIndex = 1;
            btnOK.Text = "_OK";
            btnOK.Click += BtnOK_Click;
            //
            // btnCancel
            //
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Name = "btnCancel";
            btnCancel.TabIndex = 2;
            btnCancel.Text = "_Cancel";
            //
            // FindSimilarOptionsForm
            //
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(300, 280);
            Controls.Add(tlpMain);
            Font = new System.Drawing.Font("Tahoma", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FindSimilarOptionsForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "_Find Similar";
            gbCameras.ResumeLayout(false);
            flpButtons.ResumeLayout(false);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}
