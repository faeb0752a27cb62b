using System;
using System.Windows.Forms;

using Vigil.Core;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.Playback
{
    /// <summary>
    /// A form created for the purpose of adding more time to a listviewitem
    /// </summary>
    public class MoreFootageMinutesForm : FormVigilBase
    {
        /// <summary>
        /// A link to the object that created this form
        /// </summary>
        readonly IAddFootage parent;

        /// <summary>
        /// Sign chosen for the next AddFootage call; when true the minutes are passed as a negative
        /// value.
        /// </summary>
        bool start;

        /// <summary>
        /// Required designer variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Vigil.Gui.Ctrl.VigilNumericUpDown udMinutes;
        private Vigil.Gui.Ctrl.VigilToolStrip vigilToolStrip1;
        private System.Windows.Forms.ToolStripButton OK;
        private System.Windows.Forms.ToolStripButton Cancel;
        private System.Windows.Forms.Label lblTitle;

        /// <summary>
        /// Constructor for the MoreFootageMinutesForm form
        /// </summary>
        /// <param name="parent">The form creating this object</param>
        public MoreFootageMinutesForm(IAddFootage parent)
        {
            //Save the parent
            this.parent = parent;

            // Required to make the Windows.Forms Designer support work
            InitializeComponent();

            // Initialize the Vigil form
            InitializeVigilForm(false, 120);

            // Look up the last user specified add footage minutes value
            int lastUserAddSpan;
            // Falls back to "1" when the value is missing; a stored value outside 1..120 would be
            // rejected by the control's range when assigned, so only values written by DoOK are
            // expected here.
            if (Int32.TryParse(CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", @"LastUserSpecifiedAddFootageMinutes", "1"), out lastUserAddSpan))
            {
                // Assigning here runs after InitializeComponent, so it overrides the designer
                // default of 1.
                udMinutes.Value = lastUserAddSpan;
            }
        }

        /// <summary>
        /// Method used to bring up the more footage form to get the minutes
        /// </summary>
        /// <param name="start">Whether controls are using start</param>
        public void GetMinutes(bool start)
        {
            //Save whether controls are using start
            this.start = start;

            //Since the dialog pops up in the bottom right corner, it makes
            //sense to have the user react quickly, so we'll popup in the 
            //location of the cursor.  To be consistent such that controls
            //that use the start button are better able to 'find' this form
            //(since the scroll bars don't let the full range of motion /
            //move to the far left), we'll use the cursor pos, not the 
            //mouse button pos.
            Left = Cursor.Position.X - (Width / 2);
            // Centers the form horizontally on the cursor and places its bottom edge at the
            // cursor, so a 120x38 form with the cursor at (500, 400) lands at Left 440, Top 362.
            Top = Cursor.Position.Y - Height;

            //Show the form
            Show();
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            // Runs after the base strings load so the localized title replaces the designer
            // placeholder.
            this.lblTitle.Text = Languages.GetLanString("IDS_ADD_MINUTES", false);
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit dispose, not from a finalizer.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }

            }
            // The base call must always run, whatever disposing is, so the form's own handle is
            // released.
            base.Dispose( disposing );
        }
        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            udMinutes = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            vigilToolStrip1 = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.OK = new System.Windows.Forms.ToolStripButton();
            this.Cancel = new System.Windows.Forms.ToolStripButton();
            lblTitle = new System.Windows.Forms.Label();
            tlpMain.SuspendLayout();
            this.udMinutes.BeginInit();
            this.vigilToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.Controls.Add(this.udMinutes, 0, 1);
            this.tlpMain.Controls.Add(this.vigilToolStrip1, 1, 1);
            this.tlpMain.Controls.Add(this.lblTitle, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(120, 38);
            this.tlpMain.TabIndex = 0;
            // 
            // udMinutes
            // 
            this.udMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udMinutes.Location = new System.Drawing.Point(0, 15);
            this.udMinutes.Margin = new System.Windows.Forms.Padding(0);
            this.udMinutes.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.udMinutes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udMinutes.Name = "udMinutes";
            this.udMinutes.Size = new System.Drawing.Size(46, 21);
            this.udMinutes.TabIndex = 0;
            this.udMinutes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udMinutes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UdMinutes_KeyDown);
            // 
            // vigilToolStrip1
            // 
            this.vigilToolStrip1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.vigilToolStrip1.ClickThrough = false;
            this.vigilToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.vigilToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.vigilToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OK,
            this.Cancel});
            this.vigilToolStrip1.Location = new System.Drawing.Point(46, 13);
            this.vigilToolStrip1.Name = "vigilToolStrip1";
            this.vigilToolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.vigilToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.vigilToolStrip1.ShowItemToolTips = false;
            this.vigilToolStrip1.Size = new System.Drawing.Size(79, 25);
            this.vigilToolStrip1.TabIndex = 4;
            this.vigilToolStrip1.Text = "vigilToolStrip1";
            // 
            // OK
            // 
            this.OK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.OK.Image = global::App.Resources.Resources.acknowledge_16;
            this.OK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OK.Margin = new System.Windows.Forms.Padding(0);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(23, 25);
            this.OK.Text = "OK";
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Cancel.Image = global::App.Resources.Resources.clearfield;
            this.Cancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Cancel.Margin = new System.Windows.Forms.Padding(0);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(23, 25);
            this.Cancel.Text = "Cancel";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTitle.AutoSize = true;
            this.tlpMain.SetColumnSpan(this.lblTitle, 2);
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(84, 13);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "_Add Minutes";
            // 
            // MoreFootageMinutesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(120, 38);
            this.Controls.Add(this.tlpMain);
            this.ControlBox = false;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MoreFootageMinutesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "_Add Minutes";
            this.Deactivate += new System.EventHandler(this.MoreFootageMinutesForm_Deactivate);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.udMinutes.EndInit();
            this.vigilToolStrip1.ResumeLayout(false);
            this.vigilToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        /// <summary>
        /// User pressed OK, or the return key (like OK click)
        /// </summary>
        void DoOK()
        {
            //Get the new minutes (cast to int since that's all the methods need)
            int minutes = (int)udMinutes.Value;

            //Save the last user specified value
            CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.DWord, Microsoft.Win32.RegistryHive.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", @"LastUserSpecifiedAddFootageMinutes", minutes.ToString());

            //Pass the minutes value to the parent
            parent.AddFootage(minutes * (start ? -1 : 1));

            //Get the hell out of dodge
            Hide();
        }

        /// <summary>
        /// User cancelled (or field didn't have focus and left)
        /// </summary>
        void DoCancel()
        {
            //To be safe, don't pass a clearly incorrect value, 
            //since some controls get confused on an invalid value.
            Hide();
        }

        //User pressed OK, or the return key (like OK click)
        void OK_Click(object sender, EventArgs e)
        {
            // Clicking the button shares one path with Enter so the registry save and the sign
            // rule apply the same way.
            DoOK();
        }

        //User hit the cancel button
        void Cancel_Click(object sender, EventArgs e)
        {
            // Shares the hide-only path with Escape and deactivation.
            DoCancel();
        }

        /// <summary>
        /// KeyDown event to allow the user to cancel
        /// </summary>
        void UdMinutes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter confirms straight from the numeric box without needing the mouse.
                DoOK();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape hides the form without calling the parent or saving the value.
                DoCancel();
            }
        }

        /// <summary>
        /// When focus leaves us, CANCEL, we need to do it here, instad of lost focus
        /// </summary>
        void MoreFootageMinutesForm_Deactivate(object sender, EventArgs e)
        {
            // Clicking anywhere else closes the pop-up. Since DoOK and DoCancel only hide the
            // form, the same instance can be shown again by GetMinutes.
            DoCancel();
        }
    }
}
