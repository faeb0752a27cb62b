/*
 * One shared, top-most window with no control box. It shows an inactivity log-off countdown in its
 * title and a localized hint in its label. Callers reuse Singleton and call Display to refresh the
 * count and the position.
 */
using Vigil.Gui.Forms;
using Vigil.Localization;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.MainUI
{
    /// <summary>
    /// The form that implements the countdown + cancelation countdown
    /// </summary>
    internal class frmAutoLogoffWarning
		: FormVigilBase
	{
        // MEMBER VARIABLES ********************************************************
        public static readonly frmAutoLogoffWarning Singleton = new frmAutoLogoffWarning();

        public Label lbl;

        #region " Constructors "
        //------------------------------------------- NEW
        private frmAutoLogoffWarning() : base()
		{
			InitializeComponent();
            InitializeVigilForm(false, 120);
		}
        #endregion

        #region " Public Methods "
        /// <summary>
        /// Shows this form with the specified number of seconds
        /// </summary>
        public void Display(long nSecondsRemaining, Form frmOwner)
		{
			// The count replaces the [XXX] token in the localized title, so 45 seconds puts "45"
			// where [XXX] stood.
			Text = Languages.GetLanString(@"IDS_INACTIVITY_LOG_OFF_COUNTDOWN").Replace(@"[XXX]", nSecondsRemaining.ToString());
			if (frmOwner != null)
			{
				// Centers the form on the owner, and StartPosition is Manual so these values are
				// kept. With owner Left 100, owner Width 800 and this form 369 wide, Left = 100 +
				// (int)(431 / 2.0) = 315. With no owner, the form keeps its last position.
				Left = frmOwner.Left + (int)((frmOwner.Width - Width) / 2.0);
				Top = frmOwner.Top + (int)((frmOwner.Height - Height) / 2.0);
			}
			Show();
		}
        #endregion

        #region " Private Methods "
        /// <summary>
		/// Sets the resource strings for this form
		/// </summary>
		protected override void LoadResourceStrings()
		{
			lbl.Text = Languages.GetLanString(@"IDS_PRESS_KEY_OR_MOUSE_CANCEL");
		}

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            lbl = new Label();
            SuspendLayout();
            // 
            // lbl
            // 
            lbl.BackColor = SystemColors.Control;
            lbl.Dock = DockStyle.Fill;
            lbl.FlatStyle = FlatStyle.Flat;
            lbl.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbl.ForeColor = SystemColors.ControlText;
            lbl.Location = new Point(0, 0);
            lbl.Name = "lbl";
            lbl.RightToLeft = RightToLeft.No;
            lbl.Size = new Size(367, 80);
            lbl.TabIndex = 0;
            lbl.Text = "Press any key or move the mouse to cancel.";
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmAutoLogoffWarning
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = SystemColors.Control;
            ClientSize = new Size(367, 80);
            ControlBox = false;
            Controls.Add(lbl);
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Location = new Point(3, 29);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(369, 82);
            Name = "frmAutoLogoffWarning";
            RightToLeft = RightToLeft.No;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "_Inactivity log off in [XXX]s";
            TopMost = true;
            ResumeLayout(false);
        }
        #endregion
    }
}
