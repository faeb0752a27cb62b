/*
 * A small tool window with one checkable toolbar button that switches zoom on and off through
 * LocalServices.LiveProvider. Zoom is started in the constructor, which matches the button's
 * designer state of Checked. Clicking the button calls EndAllZoom or StartAllZoom depending on its
 * new checked state. Closing the form ends zoom. Moving the form keeps it inside the main form's
 * bounds with a 5-pixel margin.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Localization;
using App.Resources;

namespace VIGILClient.Live
{
	internal class frmZoom : FormVigilBase
	{
		#region Form Event Handler

		public frmZoom()
		{
			InitializeComponent();
			
			StartAllZoom();
			
			tbrZoom.Renderer = new NoneWhiteLineToolStripRenderer();
			InitializeVigilForm(false, 120);
		}

		#endregion

		#region "Form Procedure"

		protected override void LoadResourceStrings()
		{
			base.LoadResourceStrings();
			Text = Languages.GetLanString("IDS_ZOOM", false);
			tbrZoom.Items[0].Text = Languages.GetLanString("IDS_ZOOM", false);
		}


		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			Activate();
		}

		#endregion

		#region "Toolbar Event Handler"

		private void TbrZoom_MouseEnter(System.Object sender, System.EventArgs e)
		{
			Activate();
		}

		private void TbrZoom_ButtonClick(System.Object eventSender, System.EventArgs eventArgs)
		{
			ToolStripButton Button = (ToolStripButton) eventSender;
			// With CheckOnClick set, the button toggles Checked before Click is raised, so this
			// reads the state the user just chose.
			if (Button.Checked)
			{
				StartAllZoom();
			}
			else
			{
				EndAllZoom();
			}
			
		}

		private void StartAllZoom()
		{
			LocalServices.LiveProvider.ZoomEnabled();
			LocalServices.LiveProvider.StartAllZoom();
		
		}

		#endregion

		#region "Form or Control Event Handler"

		private void FrmZoom_Closed(System.Object eventSender, System.EventArgs eventArgs)
		{
			EndAllZoom();
		}

		private void EndAllZoom()
		{
			// EndAllZoom does nothing when LiveProvider is null.
			if (! (LocalServices.LiveProvider == null))
			{
				LocalServices.LiveProvider.EndAllZoom();
			}
		}

		private void FrmZoom_Move(Object sender, System.EventArgs e)
		{
			Rectangle MainFormLoc = new Rectangle(Program.MainForm.Location, Program.MainForm.Size);
			int newLeft = Left;
			int newTop = Top;
			bool changed = false;
			
			// Example: the main form spans x 0 to 800 and this window is 122 wide at Left 700
			// (Right 822), so newLeft becomes 800 - 122 - 5 = 673. If the window is wider than the
			// main form, the left check below runs last and wins.
			if (Right >= MainFormLoc.Right)
			{
				newLeft = MainFormLoc.Right - Width - 5;
				changed = true;
			}
			
			if (Left <= MainFormLoc.Left)
			{
				newLeft = MainFormLoc.Left + 5;
				changed = true;
			}
			
			if (Top <= MainFormLoc.Top)
			{
				newTop = MainFormLoc.Top + 5;
				changed = true;
			}
			
			// The bottom check runs after the top check, so the bottom clamp wins when both apply.
			if (Bottom >= MainFormLoc.Bottom)
			{
				newTop = MainFormLoc.Bottom - Height - 5;
				changed = true;
			}
			
			if (changed)
			{
				// Setting Location raises Move again, but the 5-pixel margin leaves every
				// condition false, so the handler stops.
				Location = new Point(newLeft, newTop);
			}
		}
		#endregion

		#region "Auto-Generate Region"
		
		/// <summary>
		///Required by the Windows Forms designer
		///</summary>
		private System.ComponentModel.IContainer components;
		
		private ToolStripButton _tbrZoom_Button1;
		public VigilToolStrip tbrZoom;
		public System.Windows.Forms.ImageList ilsZoom;
		
		/// <summary>
		///Required method for Designer support - do not modify
		///the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZoom));
			this.tbrZoom = new Vigil.Gui.Ctrl.VigilToolStrip();
			this.ilsZoom = new System.Windows.Forms.ImageList(this.components);
			this._tbrZoom_Button1 = new System.Windows.Forms.ToolStripButton();
			this.tbrZoom.SuspendLayout();
			this.SuspendLayout();
			//
			//tbrZoom
			//
			this.tbrZoom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbrZoom.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tbrZoom.ImageList = this.ilsZoom;
			this.tbrZoom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this._tbrZoom_Button1});
			this.tbrZoom.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
			this.tbrZoom.Location = new System.Drawing.Point(0, 0);
			this.tbrZoom.Name = "tbrZoom";
			this.tbrZoom.Padding = new System.Windows.Forms.Padding(12, 6, 12, 6);
			this.tbrZoom.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tbrZoom.ShowItemToolTips = false;
			this.tbrZoom.Size = new System.Drawing.Size(116, 36);
			this.tbrZoom.TabIndex = 0;
			this.tbrZoom.MouseEnter += new System.EventHandler(this.TbrZoom_MouseEnter);
			//ilsZoom.ImageStream
			//
			this.ilsZoom.ImageStream = (System.Windows.Forms.ImageListStreamer) (resources.GetObject("ilsZoom.ImageStream"));
			this.ilsZoom.TransparentColor = System.Drawing.Color.Silver;
			this.ilsZoom.Images.SetKeyName(0, "ZOOM_IN");
			this.ilsZoom.Images.SetKeyName(1, "ZOOM_OUT");
			this.ilsZoom.Images.SetKeyName(2, "ZOOM");
			//
			//Button1
			//
			this._tbrZoom_Button1.Checked = true;
			this._tbrZoom_Button1.CheckOnClick = true;
			this._tbrZoom_Button1.CheckState = System.Windows.Forms.CheckState.Checked;
			this._tbrZoom_Button1.Image = (System.Drawing.Image) (Resources.zoom_16);
			this._tbrZoom_Button1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this._tbrZoom_Button1.Margin = new System.Windows.Forms.Padding(0);
			this._tbrZoom_Button1.Name = "_tbrZoom_Button1";
			this._tbrZoom_Button1.Size = new System.Drawing.Size(43, 35);
			this._tbrZoom_Button1.Text = "Zoom";
			this._tbrZoom_Button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._tbrZoom_Button1.Click += new System.EventHandler(this.TbrZoom_ButtonClick);
			//
			//frmZoom
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CausesValidation = false;
			this.ClientSize = new System.Drawing.Size(116, 36);
			this.Controls.Add(this.tbrZoom);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte) 0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Location = new System.Drawing.Point(3, 19);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmZoom";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Zoom";
			this.Closed += new System.EventHandler(this.FrmZoom_Closed);
			this.Move += new System.EventHandler(FrmZoom_Move);
			this.tbrZoom.ResumeLayout(false);
			this.tbrZoom.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}
		#endregion
	}
}
