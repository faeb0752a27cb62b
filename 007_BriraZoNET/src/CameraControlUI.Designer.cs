using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
namespace BriraZo.NET
{
	public partial class CameraControlUI : global::System.Windows.Forms.UserControl
	{
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::BriraZo.NET.CameraControlUI));
			this.ToolTipMain = new global::System.Windows.Forms.ToolTip(this.components);
			this.tmrDirectInput = new global::System.Windows.Forms.Timer(this.components);
			this.cboMatrixCam = new global::Vigil.Gui.Ctrl.VigilComboBox();
			this.tmrZoomIrisFocus = new global::System.Windows.Forms.Timer(this.components);
			this.cmdMore = new global::System.Windows.Forms.Button();
			this.cboCamera = new global::Vigil.Gui.Ctrl.VigilComboBox();
			this.ilsMenu = new global::System.Windows.Forms.ImageList(this.components);
			this.ilsNumbers = new global::System.Windows.Forms.ImageList(this.components);
			this.fraControls = new global::System.Windows.Forms.GroupBox();
			this.tableLayoutPTZ = new System.Windows.Forms.TableLayoutPanel();
			this.cmdJoystick = new global::System.Windows.Forms.Button();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.eHostJoypad = new System.Windows.Forms.Integration.ElementHost();
			this.jpPanTilt = new BriraZo.NET.Joypad();
			this.ptpPad = new BriraZo.NET.PanTiltPad();
			this.tableLayoutZF = new System.Windows.Forms.TableLayoutPanel();
			this.sldFocus = new global::System.Windows.Forms.TrackBar();
			this.sldZoom = new global::System.Windows.Forms.TrackBar();
			this.lblZoom = new global::System.Windows.Forms.Label();
			this.lblFocus = new global::System.Windows.Forms.Label();
			this.lblIris = new global::System.Windows.Forms.Label();
			this.sldIris = new global::System.Windows.Forms.TrackBar();
			this.lblPanTilt = new global::System.Windows.Forms.Label();
			this.fraAdvancedControls = new global::System.Windows.Forms.GroupBox();
			this.tableLayoutAdvanced = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutAdvancedMiddle = new System.Windows.Forms.TableLayoutPanel();
			this.fraEnhancements = new global::System.Windows.Forms.GroupBox();
			this.tableLayoutEnhancements = new System.Windows.Forms.TableLayoutPanel();
			this.cmdEnhancementOn = new global::System.Windows.Forms.Button();
			this.cboEnhancement = new global::Vigil.Gui.Ctrl.VigilComboBox();
			this.cmdEnhancementOff = new global::System.Windows.Forms.Button();
			this.fraMenu = new global::System.Windows.Forms.GroupBox();
			this.tableMenu = new System.Windows.Forms.TableLayoutPanel();
			this.btnMenuDown = new global::System.Windows.Forms.Button();
			this.btnMenuRight = new global::System.Windows.Forms.Button();
			this.btnMenuSet = new global::System.Windows.Forms.Button();
			this.btnMenuLeft = new global::System.Windows.Forms.Button();
			this.btnMenuOn = new global::System.Windows.Forms.Button();
			this.btnMenuUp = new global::System.Windows.Forms.Button();
			this.btnMenuOff = new global::System.Windows.Forms.Button();
			this.fraAux = new global::System.Windows.Forms.GroupBox();
			this.flowLayoutAux = new System.Windows.Forms.FlowLayoutPanel();
			this.cmbAuxInputs = new global::Vigil.Gui.Ctrl.VigilComboBox();
			this.cmdSetAux = new global::System.Windows.Forms.Button();
			this.cmdClearAux = new global::System.Windows.Forms.Button();
			this.tableLayoutAdvancedLeft = new System.Windows.Forms.TableLayoutPanel();
			this.fraPatterns = new global::System.Windows.Forms.GroupBox();
			this.tableLayoutPatterns = new System.Windows.Forms.TableLayoutPanel();
			this.cmdRunPattern = new global::System.Windows.Forms.Button();
			this.cmdRecordPattern = new global::System.Windows.Forms.Button();
			this.cboPattern = new global::Vigil.Gui.Ctrl.VigilComboBox();
			this.fraTours = new global::System.Windows.Forms.GroupBox();
			this.tableLayoutTours = new System.Windows.Forms.TableLayoutPanel();
			this.cmdRunSeq = new global::System.Windows.Forms.Button();
			this.cmdChangeSeq = new global::System.Windows.Forms.Button();
			this.fraPresets = new global::System.Windows.Forms.GroupBox();
			this.tableLayoutPresets = new System.Windows.Forms.TableLayoutPanel();
			this.tableQuickPreset = new System.Windows.Forms.TableLayoutPanel();
			this.btnPreset10 = new global::System.Windows.Forms.Button();
			this.btnPreset9 = new global::System.Windows.Forms.Button();
			this.btnPreset8 = new global::System.Windows.Forms.Button();
			this.btnPreset7 = new global::System.Windows.Forms.Button();
			this.btnPreset6 = new global::System.Windows.Forms.Button();
			this.btnPreset5 = new global::System.Windows.Forms.Button();
			this.btnPreset4 = new global::System.Windows.Forms.Button();
			this.btnPreset3 = new global::System.Windows.Forms.Button();
			this.btnPreset2 = new global::System.Windows.Forms.Button();
			this.btnPreset1 = new global::System.Windows.Forms.Button();
			this.cboPreset = new global::Vigil.Gui.Controls.VigilEditableComboBox();
			this.cmdGotoPreset = new global::System.Windows.Forms.Button();
			this.cmdSavePreset = new global::System.Windows.Forms.Button();
			this.tableLayoutAdvancedRight = new System.Windows.Forms.TableLayoutPanel();
			this.cmdSyncTime = new global::System.Windows.Forms.Button();
			this.fraKeypad = new global::System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this._cmdMatrixControl_0 = new global::System.Windows.Forms.Button();
			this._cmdMatrixControl_5 = new global::System.Windows.Forms.Button();
			this._cmdMatrixControl_3 = new global::System.Windows.Forms.Button();
			this._cmdMatrixControl_4 = new global::System.Windows.Forms.Button();
			this._cmdMatrixControl_11 = new global::System.Windows.Forms.Button();
			this._cmdMatrixControl_2 = new global::System.Windows.Forms.Button();
			this._cmdMatrixControl_12 = new global::System.Windows.Forms.Button();
			this._cmdMatrixControl_1 = new global::System.Windows.Forms.Button();
			this._cmdMatrixControl_13 = new global::System.Windows.Forms.Button();
			this._cmdMatrixControl_10 = new global::System.Windows.Forms.Button();
			this._cmdMatrixControl_9 = new global::System.Windows.Forms.Button();
			this._cmdMatrixControl_8 = new global::System.Windows.Forms.Button();
			this._cmdMatrixControl_7 = new global::System.Windows.Forms.Button();
			this._cmdMatrixControl_6 = new global::System.Windows.Forms.Button();
			this.lblMatrixCam = new global::System.Windows.Forms.Label();
			this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutTop = new System.Windows.Forms.FlowLayoutPanel();
			this.fraControls.SuspendLayout();
			this.tableLayoutPTZ.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.tableLayoutZF.SuspendLayout();
			this.sldFocus.BeginInit();
			this.sldZoom.BeginInit();
			this.sldIris.BeginInit();
			this.fraAdvancedControls.SuspendLayout();
			this.tableLayoutAdvanced.SuspendLayout();
			this.tableLayoutAdvancedMiddle.SuspendLayout();
			this.fraEnhancements.SuspendLayout();
			this.tableLayoutEnhancements.SuspendLayout();
			this.fraMenu.SuspendLayout();
			this.tableMenu.SuspendLayout();
			this.fraAux.SuspendLayout();
			this.flowLayoutAux.SuspendLayout();
			this.tableLayoutAdvancedLeft.SuspendLayout();
			this.fraPatterns.SuspendLayout();
			this.tableLayoutPatterns.SuspendLayout();
			this.fraTours.SuspendLayout();
			this.tableLayoutTours.SuspendLayout();
			this.fraPresets.SuspendLayout();
			this.tableLayoutPresets.SuspendLayout();
			this.tableQuickPreset.SuspendLayout();
			this.tableLayoutAdvancedRight.SuspendLayout();
			this.fraKeypad.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutMain.SuspendLayout();
			this.flowLayoutTop.SuspendLayout();
			this.SuspendLayout();
			//
			// tmrDirectInput
			//
			this.tmrDirectInput.Interval = 1;
			this.tmrDirectInput.Tick += new global::System.EventHandler(this.tmrDirectInput_Tick);
			//
			// cboMatrixCam
			//
			this.cboMatrixCam.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
			this.cboMatrixCam.BackColor = global::System.Drawing.SystemColors.Window;
			this.cboMatrixCam.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cboMatrixCam.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMatrixCam.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.cboMatrixCam.Location = new global::System.Drawing.Point(221, 3);
			this.cboMatrixCam.Name = "cboMatrixCam";
			this.cboMatrixCam.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cboMatrixCam.Size = new global::System.Drawing.Size(46, 21);
			this.cboMatrixCam.TabIndex = 19;
			this.cboMatrixCam.SelectedIndexChanged += new global::System.EventHandler(this.cboMatrixCam_SelectedIndexChanged);
			//
			// tmrZoomIrisFocus
			//
			this.tmrZoomIrisFocus.Enabled = true;
			this.tmrZoomIrisFocus.Tick += new global::System.EventHandler(this.tmrZoomIrisFocus_Tick);
			//
			// cmdMore
			//
			this.cmdMore.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
			this.cmdMore.AutoSize = true;
			this.cmdMore.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdMore.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdMore.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.cmdMore.Font = new global::System.Drawing.Font("Tahoma", 6f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.cmdMore.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdMore.Location = new global::System.Drawing.Point(101, 3);
			this.cmdMore.Name = "cmdMore";
			this.cmdMore.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdMore.Size = new global::System.Drawing.Size(31, 21);
			this.cmdMore.TabIndex = 1;
			this.cmdMore.Text = ">>";
			this.cmdMore.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdMore.UseVisualStyleBackColor = false;
			this.cmdMore.Click += new global::System.EventHandler(this.cmdMore_Click);
			//
			// cboCamera
			//
			this.cboCamera.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
			this.cboCamera.BackColor = global::System.Drawing.SystemColors.Window;
			this.cboCamera.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cboCamera.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCamera.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.cboCamera.Location = new global::System.Drawing.Point(3, 3);
			this.cboCamera.Name = "cboCamera";
			this.cboCamera.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cboCamera.Size = new global::System.Drawing.Size(92, 21);
			this.cboCamera.TabIndex = 0;
			this.cboCamera.SelectedIndexChanged += new global::System.EventHandler(this.cboCamera_SelectedIndexChanged);
			//
			// ilsMenu
			//
			this.ilsMenu.ImageStream = ((global::System.Windows.Forms.ImageListStreamer)(componentResourceManager.GetObject("ilsMenu.ImageStream")));
			this.ilsMenu.TransparentColor = global::System.Drawing.Color.Silver;
			this.ilsMenu.Images.SetKeyName(0, "down");
			this.ilsMenu.Images.SetKeyName(1, "left");
			this.ilsMenu.Images.SetKeyName(2, "off");
			this.ilsMenu.Images.SetKeyName(3, "on");
			this.ilsMenu.Images.SetKeyName(4, "right");
			this.ilsMenu.Images.SetKeyName(5, "up");
			this.ilsMenu.Images.SetKeyName(6, "set");
			//
			// ilsNumbers
			//
			this.ilsNumbers.ColorDepth = global::System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ilsNumbers.ImageSize = new global::System.Drawing.Size(16, 16);
			this.ilsNumbers.TransparentColor = global::System.Drawing.Color.White;
			//
			// fraControls
			//
			this.fraControls.AutoSize = true;
			this.fraControls.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fraControls.Controls.Add(this.tableLayoutPTZ);
			this.fraControls.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.fraControls.ForeColor = global::System.Drawing.Color.Black;
			this.fraControls.Location = new global::System.Drawing.Point(3, 36);
			this.fraControls.Name = "fraControls";
			this.fraControls.Size = new global::System.Drawing.Size(419, 298);
			this.fraControls.TabIndex = 20;
			this.fraControls.TabStop = false;
			this.fraControls.Text = "Controls";
			//
			// tableLayoutPTZ
			//
			this.tableLayoutPTZ.AutoSize = true;
			this.tableLayoutPTZ.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPTZ.ColumnCount = 4;
			this.tableLayoutPTZ.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
			this.tableLayoutPTZ.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
			this.tableLayoutPTZ.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
			this.tableLayoutPTZ.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
			this.tableLayoutPTZ.Controls.Add(this.cmdJoystick, 1, 2);
			this.tableLayoutPTZ.Controls.Add(this.flowLayoutPanel1, 0, 1);
			this.tableLayoutPTZ.Controls.Add(this.tableLayoutZF, 1, 0);
			this.tableLayoutPTZ.Controls.Add(this.lblIris, 2, 0);
			this.tableLayoutPTZ.Controls.Add(this.sldIris, 2, 1);
			this.tableLayoutPTZ.Controls.Add(this.lblPanTilt, 0, 0);
			this.tableLayoutPTZ.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPTZ.Location = new global::System.Drawing.Point(3, 17);
			this.tableLayoutPTZ.Name = "tableLayoutPTZ";
			this.tableLayoutPTZ.RowCount = 3;
			this.tableLayoutPTZ.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutPTZ.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutPTZ.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutPTZ.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
			this.tableLayoutPTZ.Size = new global::System.Drawing.Size(413, 278);
			this.tableLayoutPTZ.TabIndex = 42;
			//
			// cmdJoystick
			//
			this.cmdJoystick.Anchor = global::System.Windows.Forms.AnchorStyles.None;
			this.cmdJoystick.AutoSize = true;
			this.cmdJoystick.BackColor = global::System.Drawing.SystemColors.Control;
			this.tableLayoutPTZ.SetColumnSpan(this.cmdJoystick, 2);
			this.cmdJoystick.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdJoystick.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.cmdJoystick.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdJoystick.Location = new global::System.Drawing.Point(142, 253);
			this.cmdJoystick.Name = "cmdJoystick";
			this.cmdJoystick.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdJoystick.Size = new global::System.Drawing.Size(132, 22);
			this.cmdJoystick.TabIndex = 20;
			this.cmdJoystick.Text = "Joystick...";
			this.cmdJoystick.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdJoystick.UseVisualStyleBackColor = false;
			this.cmdJoystick.Click += new global::System.EventHandler(this.cmdJoystick_Click);
			//
			// flowLayoutPanel1
			//
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Controls.Add(this.eHostJoypad);
			this.flowLayoutPanel1.Controls.Add(this.ptpPad);
			this.flowLayoutPanel1.FlowDirection = global::System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel1.Location = new global::System.Drawing.Point(3, 16);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new global::System.Drawing.Size(126, 231);
			this.flowLayoutPanel1.TabIndex = 43;
			this.flowLayoutPanel1.WrapContents = false;
			//
			// eHostJoypad
			//
			this.eHostJoypad.Anchor = global::System.Windows.Forms.AnchorStyles.Top;
			this.eHostJoypad.Location = new global::System.Drawing.Point(8, 3);
			this.eHostJoypad.Name = "eHostJoypad";
			this.eHostJoypad.Size = new global::System.Drawing.Size(110, 110);
			this.eHostJoypad.TabIndex = 26;
			this.eHostJoypad.Text = "elementHost1";
			this.eHostJoypad.Child = this.jpPanTilt;
			//
			// ptpPad
			//
			this.ptpPad.Anchor = global::System.Windows.Forms.AnchorStyles.Top;
			this.ptpPad.Location = new global::System.Drawing.Point(3, 119);
			this.ptpPad.Name = "ptpPad";
			this.ptpPad.Size = new global::System.Drawing.Size(120, 109);
			this.ptpPad.TabIndex = 25;
			this.ptpPad.Visible = false;
			this.ptpPad.DirMouseDown += new BriraZo.NET.PanTiltPad.DirMouseDownHandler(this.ptpPad_DirMouseDown);
			this.ptpPad.DirMouseUp += new BriraZo.NET.PanTiltPad.DirMouseUpHandler(this.ptpPad_DirMouseUp);
			//
			// tableLayoutZF
			//
			this.tableLayoutZF.Anchor = global::System.Windows.Forms.AnchorStyles.Top;
			this.tableLayoutZF.AutoSize = true;
			this.tableLayoutZF.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutZF.ColumnCount = 2;
			this.tableLayoutZF.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.tableLayoutZF.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.tableLayoutZF.Controls.Add(this.sldFocus, 1, 1);
			this.tableLayoutZF.Controls.Add(this.sldZoom, 0, 1);
			this.tableLayoutZF.Controls.Add(this.lblZoom, 0, 0);
			this.tableLayoutZF.Controls.Add(this.lblFocus, 1, 0);
			this.tableLayoutZF.Location = new global::System.Drawing.Point(132, 0);
			this.tableLayoutZF.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutZF.Name = "tableLayoutZF";
			this.tableLayoutZF.RowCount = 2;
			this.tableLayoutPTZ.SetRowSpan(this.tableLayoutZF, 2);
			this.tableLayoutZF.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutZF.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutZF.Size = new global::System.Drawing.Size(102, 147);
			this.tableLayoutZF.TabIndex = 43;
			//
			// sldFocus
			//
			this.sldFocus.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.sldFocus.Location = new global::System.Drawing.Point(54, 16);
			this.sldFocus.Minimum = -10;
			this.sldFocus.Name = "sldFocus";
			this.sldFocus.Orientation = global::System.Windows.Forms.Orientation.Vertical;
			this.sldFocus.Size = new global::System.Drawing.Size(45, 128);
			this.sldFocus.TabIndex = 4;
			this.sldFocus.TabStop = false;
			this.sldFocus.TickStyle = global::System.Windows.Forms.TickStyle.Both;
			this.sldFocus.Scroll += new global::System.EventHandler(this.sldFocus_Scroll);
			this.sldFocus.MouseEnter += new global::System.EventHandler(this.sldFocus_MouseEnter);
			this.sldFocus.MouseLeave += new global::System.EventHandler(this.sldFocus_MouseLeave);
			this.sldFocus.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.sldFocus_MouseUp);
			//
			// sldZoom
			//
			this.sldZoom.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.sldZoom.Location = new global::System.Drawing.Point(3, 16);
			this.sldZoom.Minimum = -10;
			this.sldZoom.Name = "sldZoom";
			this.sldZoom.Orientation = global::System.Windows.Forms.Orientation.Vertical;
			this.sldZoom.Size = new global::System.Drawing.Size(45, 128);
			this.sldZoom.TabIndex = 3;
			this.sldZoom.TabStop = false;
			this.sldZoom.TickStyle = global::System.Windows.Forms.TickStyle.Both;
			this.sldZoom.Scroll += new global::System.EventHandler(this.sldZoom_Scroll);
			this.sldZoom.MouseEnter += new global::System.EventHandler(this.sldZoom_MouseEnter);
			this.sldZoom.MouseLeave += new global::System.EventHandler(this.sldZoom_MouseLeave);
			this.sldZoom.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.sldZoom_MouseUp);
			//
			// lblZoom
			//
			this.lblZoom.Anchor = global::System.Windows.Forms.AnchorStyles.Top;
			this.lblZoom.AutoSize = true;
			this.lblZoom.BackColor = global::System.Drawing.SystemColors.Control;
			this.lblZoom.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.lblZoom.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.lblZoom.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.lblZoom.ForeColor = global::System.Drawing.Color.Black;
			this.lblZoom.Location = new global::System.Drawing.Point(6, 0);
			this.lblZoom.Name = "lblZoom";
			this.lblZoom.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lblZoom.Size = new global::System.Drawing.Size(39, 13);
			this.lblZoom.TabIndex = 25;
			this.lblZoom.Text = "Zoom";
			this.lblZoom.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
			//
			// lblFocus
			//
			this.lblFocus.Anchor = global::System.Windows.Forms.AnchorStyles.Top;
			this.lblFocus.AutoSize = true;
			this.lblFocus.BackColor = global::System.Drawing.SystemColors.Control;
			this.lblFocus.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.lblFocus.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.lblFocus.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.lblFocus.ForeColor = global::System.Drawing.Color.Black;
			this.lblFocus.Location = new global::System.Drawing.Point(57, 0);
			this.lblFocus.Name = "lblFocus";
			this.lblFocus.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lblFocus.Size = new global::System.Drawing.Size(39, 13);
			this.lblFocus.TabIndex = 24;
			this.lblFocus.Text = "Focus";
			this.lblFocus.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
			//
			// lblIris
			//
			this.lblIris.Anchor = global::System.Windows.Forms.AnchorStyles.Top;
			this.lblIris.AutoSize = true;
			this.lblIris.BackColor = global::System.Drawing.SystemColors.Control;
			this.lblIris.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.lblIris.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.lblIris.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.lblIris.ForeColor = global::System.Drawing.Color.Black;
			this.lblIris.Location = new global::System.Drawing.Point(246, 0);
			this.lblIris.Name = "lblIris";
			this.lblIris.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lblIris.Size = new global::System.Drawing.Size(26, 13);
			this.lblIris.TabIndex = 22;
			this.lblIris.Text = "Iris";
			this.lblIris.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
			//
			// sldIris
			//
			this.sldIris.Dock = global::System.Windows.Forms.DockStyle.Top;
			this.sldIris.Location = new global::System.Drawing.Point(237, 16);
			this.sldIris.Minimum = -10;
			this.sldIris.Name = "sldIris";
			this.sldIris.Orientation = global::System.Windows.Forms.Orientation.Vertical;
			this.sldIris.Size = new global::System.Drawing.Size(45, 128);
			this.sldIris.TabIndex = 5;
			this.sldIris.TabStop = false;
			this.sldIris.TickStyle = global::System.Windows.Forms.TickStyle.Both;
			this.sldIris.Scroll += new global::System.EventHandler(this.sldIris_Scroll);
			this.sldIris.MouseEnter += new global::System.EventHandler(this.sldIris_MouseEnter);
			this.sldIris.MouseLeave += new global::System.EventHandler(this.sldIris_MouseLeave);
			this.sldIris.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.sldIris_MouseUp);
			//
			// lblPanTilt
			//
			this.lblPanTilt.Anchor = global::System.Windows.Forms.AnchorStyles.Top;
			this.lblPanTilt.AutoSize = true;
			this.lblPanTilt.BackColor = global::System.Drawing.SystemColors.Control;
			this.lblPanTilt.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.lblPanTilt.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.lblPanTilt.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.lblPanTilt.ForeColor = global::System.Drawing.Color.Black;
			this.lblPanTilt.Location = new global::System.Drawing.Point(40, 0);
			this.lblPanTilt.Name = "lblPanTilt";
			this.lblPanTilt.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lblPanTilt.Size = new global::System.Drawing.Size(51, 13);
			this.lblPanTilt.TabIndex = 23;
			this.lblPanTilt.Text = "Pan-Tilt";
			this.lblPanTilt.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
			//
			// fraAdvancedControls
			//
			this.fraAdvancedControls.AutoSize = true;
			this.fraAdvancedControls.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fraAdvancedControls.Controls.Add(this.tableLayoutAdvanced);
			this.fraAdvancedControls.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.fraAdvancedControls.Location = new global::System.Drawing.Point(3, 340);
			this.fraAdvancedControls.Name = "fraAdvancedControls";
			this.fraAdvancedControls.Size = new global::System.Drawing.Size(419, 347);
			this.fraAdvancedControls.TabIndex = 21;
			this.fraAdvancedControls.TabStop = false;
			//
			// tableLayoutAdvanced
			//
			this.tableLayoutAdvanced.AutoSize = true;
			this.tableLayoutAdvanced.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutAdvanced.ColumnCount = 3;
			this.tableLayoutAdvanced.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
			this.tableLayoutAdvanced.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
			this.tableLayoutAdvanced.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
			this.tableLayoutAdvanced.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
			this.tableLayoutAdvanced.Controls.Add(this.tableLayoutAdvancedMiddle, 1, 0);
			this.tableLayoutAdvanced.Controls.Add(this.fraAux, 0, 1);
			this.tableLayoutAdvanced.Controls.Add(this.tableLayoutAdvancedLeft, 0, 0);
			this.tableLayoutAdvanced.Controls.Add(this.tableLayoutAdvancedRight, 2, 0);
			this.tableLayoutAdvanced.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutAdvanced.Location = new global::System.Drawing.Point(3, 17);
			this.tableLayoutAdvanced.Name = "tableLayoutAdvanced";
			this.tableLayoutAdvanced.RowCount = 2;
			this.tableLayoutAdvanced.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutAdvanced.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutAdvanced.Size = new global::System.Drawing.Size(413, 327);
			this.tableLayoutAdvanced.TabIndex = 51;
			//
			// tableLayoutAdvancedMiddle
			//
			this.tableLayoutAdvancedMiddle.AutoSize = true;
			this.tableLayoutAdvancedMiddle.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutAdvancedMiddle.ColumnCount = 1;
			this.tableLayoutAdvancedMiddle.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutAdvancedMiddle.Controls.Add(this.fraEnhancements, 0, 0);
			this.tableLayoutAdvancedMiddle.Controls.Add(this.fraMenu, 0, 1);
			this.tableLayoutAdvancedMiddle.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutAdvancedMiddle.Location = new global::System.Drawing.Point(152, 3);
			this.tableLayoutAdvancedMiddle.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.tableLayoutAdvancedMiddle.Name = "tableLayoutAdvancedMiddle";
			this.tableLayoutAdvancedMiddle.RowCount = 3;
			this.tableLayoutAdvancedMiddle.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutAdvancedMiddle.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutAdvancedMiddle.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutAdvancedMiddle.Size = new global::System.Drawing.Size(150, 267);
			this.tableLayoutAdvancedMiddle.TabIndex = 49;
			//
			// fraEnhancements
			//
			this.fraEnhancements.AutoSize = true;
			this.fraEnhancements.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fraEnhancements.Controls.Add(this.tableLayoutEnhancements);
			this.fraEnhancements.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.fraEnhancements.ForeColor = global::System.Drawing.Color.Black;
			this.fraEnhancements.Location = new global::System.Drawing.Point(3, 3);
			this.fraEnhancements.Name = "fraEnhancements";
			this.fraEnhancements.Size = new global::System.Drawing.Size(144, 75);
			this.fraEnhancements.TabIndex = 43;
			this.fraEnhancements.TabStop = false;
			this.fraEnhancements.Text = "Enhancements";
			//
			// tableLayoutEnhancements
			//
			this.tableLayoutEnhancements.AutoSize = true;
			this.tableLayoutEnhancements.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutEnhancements.ColumnCount = 2;
			this.tableLayoutEnhancements.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.tableLayoutEnhancements.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.tableLayoutEnhancements.Controls.Add(this.cmdEnhancementOn, 1, 1);
			this.tableLayoutEnhancements.Controls.Add(this.cboEnhancement, 0, 0);
			this.tableLayoutEnhancements.Controls.Add(this.cmdEnhancementOff, 0, 1);
			this.tableLayoutEnhancements.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutEnhancements.Location = new global::System.Drawing.Point(3, 17);
			this.tableLayoutEnhancements.Name = "tableLayoutEnhancements";
			this.tableLayoutEnhancements.RowCount = 2;
			this.tableLayoutEnhancements.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutEnhancements.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutEnhancements.Size = new global::System.Drawing.Size(138, 55);
			this.tableLayoutEnhancements.TabIndex = 48;
			//
			// cmdEnhancementOn
			//
			this.cmdEnhancementOn.Anchor = global::System.Windows.Forms.AnchorStyles.None;
			this.cmdEnhancementOn.AutoSize = true;
			this.cmdEnhancementOn.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdEnhancementOn.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdEnhancementOn.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.cmdEnhancementOn.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdEnhancementOn.Location = new global::System.Drawing.Point(72, 30);
			this.cmdEnhancementOn.Name = "cmdEnhancementOn";
			this.cmdEnhancementOn.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdEnhancementOn.Size = new global::System.Drawing.Size(63, 22);
			this.cmdEnhancementOn.TabIndex = 17;
			this.cmdEnhancementOn.Text = "On";
			this.cmdEnhancementOn.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdEnhancementOn.UseVisualStyleBackColor = false;
			this.cmdEnhancementOn.Click += new global::System.EventHandler(this.cmdEnhancementOn_Click);
			//
			// cboEnhancement
			//
			this.cboEnhancement.BackColor = global::System.Drawing.SystemColors.Window;
			this.tableLayoutEnhancements.SetColumnSpan(this.cboEnhancement, 2);
			this.cboEnhancement.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cboEnhancement.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.cboEnhancement.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEnhancement.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.cboEnhancement.Location = new global::System.Drawing.Point(3, 3);
			this.cboEnhancement.Name = "cboEnhancement";
			this.cboEnhancement.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cboEnhancement.Size = new global::System.Drawing.Size(132, 21);
			this.cboEnhancement.TabIndex = 15;
			//
			// cmdEnhancementOff
			//
			this.cmdEnhancementOff.Anchor = global::System.Windows.Forms.AnchorStyles.None;
			this.cmdEnhancementOff.AutoSize = true;
			this.cmdEnhancementOff.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdEnhancementOff.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdEnhancementOff.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.cmdEnhancementOff.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdEnhancementOff.Location = new global::System.Drawing.Point(3, 30);
			this.cmdEnhancementOff.Name = "cmdEnhancementOff";
			this.cmdEnhancementOff.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdEnhancementOff.Size = new global::System.Drawing.Size(63, 22);
			this.cmdEnhancementOff.TabIndex = 16;
			this.cmdEnhancementOff.Text = "Off";
			this.cmdEnhancementOff.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdEnhancementOff.UseVisualStyleBackColor = false;
			this.cmdEnhancementOff.Click += new global::System.EventHandler(this.cmdEnhancementOff_Click);
			//
			// fraMenu
			//
			this.fraMenu.AutoSize = true;
			this.fraMenu.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fraMenu.Controls.Add(this.tableMenu);
			this.fraMenu.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.fraMenu.ForeColor = global::System.Drawing.Color.Black;
			this.fraMenu.Location = new global::System.Drawing.Point(3, 84);
			this.fraMenu.Name = "fraMenu";
			this.fraMenu.Size = new global::System.Drawing.Size(144, 140);
			this.fraMenu.TabIndex = 45;
			this.fraMenu.TabStop = false;
			this.fraMenu.Text = "Menu";
			//
			// tableMenu
			//
			this.tableMenu.AutoSize = true;
			this.tableMenu.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableMenu.ColumnCount = 5;
			this.tableMenu.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.tableMenu.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40f));
			this.tableMenu.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40f));
			this.tableMenu.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 40f));
			this.tableMenu.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.tableMenu.Controls.Add(this.btnMenuDown, 2, 3);
			this.tableMenu.Controls.Add(this.btnMenuRight, 3, 2);
			this.tableMenu.Controls.Add(this.btnMenuSet, 2, 2);
			this.tableMenu.Controls.Add(this.btnMenuLeft, 1, 2);
			this.tableMenu.Controls.Add(this.btnMenuOn, 3, 1);
			this.tableMenu.Controls.Add(this.btnMenuUp, 2, 1);
			this.tableMenu.Controls.Add(this.btnMenuOff, 1, 1);
			this.tableMenu.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableMenu.Location = new global::System.Drawing.Point(3, 17);
			this.tableMenu.Name = "tableMenu";
			this.tableMenu.RowCount = 5;
			this.tableMenu.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.tableMenu.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 40f));
			this.tableMenu.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 40f));
			this.tableMenu.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 40f));
			this.tableMenu.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.tableMenu.Size = new global::System.Drawing.Size(138, 120);
			this.tableMenu.TabIndex = 11;
			//
			// btnMenuDown
			//
			this.btnMenuDown.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.btnMenuDown.FlatAppearance.BorderSize = 0;
			this.btnMenuDown.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnMenuDown.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.btnMenuDown.ImageKey = "down";
			this.btnMenuDown.ImageList = this.ilsMenu;
			this.btnMenuDown.Location = new global::System.Drawing.Point(55, 86);
			this.btnMenuDown.Margin = new global::System.Windows.Forms.Padding(6);
			this.btnMenuDown.Name = "btnMenuDown";
			this.btnMenuDown.Size = new global::System.Drawing.Size(28, 28);
			this.btnMenuDown.TabIndex = 8;
			this.btnMenuDown.Tag = "";
			this.btnMenuDown.UseVisualStyleBackColor = true;
			this.btnMenuDown.Click += new global::System.EventHandler(this.btnMenuDown_ButtonClick);
			//
			// btnMenuRight
			//
			this.btnMenuRight.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.btnMenuRight.FlatAppearance.BorderSize = 0;
			this.btnMenuRight.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnMenuRight.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.btnMenuRight.ImageKey = "right";
			this.btnMenuRight.ImageList = this.ilsMenu;
			this.btnMenuRight.Location = new global::System.Drawing.Point(95, 46);
			this.btnMenuRight.Margin = new global::System.Windows.Forms.Padding(6);
			this.btnMenuRight.Name = "btnMenuRight";
			this.btnMenuRight.Size = new global::System.Drawing.Size(28, 28);
			this.btnMenuRight.TabIndex = 7;
			this.btnMenuRight.Tag = "";
			this.btnMenuRight.UseVisualStyleBackColor = true;
			this.btnMenuRight.Click += new global::System.EventHandler(this.btnMenuRight_ButtonClick);
			//
			// btnMenuSet
			//
			this.btnMenuSet.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.btnMenuSet.FlatAppearance.BorderSize = 0;
			this.btnMenuSet.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnMenuSet.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.btnMenuSet.ImageKey = "set";
			this.btnMenuSet.ImageList = this.ilsMenu;
			this.btnMenuSet.Location = new global::System.Drawing.Point(55, 46);
			this.btnMenuSet.Margin = new global::System.Windows.Forms.Padding(6);
			this.btnMenuSet.Name = "btnMenuSet";
			this.btnMenuSet.Size = new global::System.Drawing.Size(28, 28);
			this.btnMenuSet.TabIndex = 6;
			this.btnMenuSet.Tag = "";
			this.btnMenuSet.UseVisualStyleBackColor = true;
			this.btnMenuSet.Click += new global::System.EventHandler(this.btnMenuSet_ButtonClick);
			//
			// btnMenuLeft
			//
			this.btnMenuLeft.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.btnMenuLeft.FlatAppearance.BorderSize = 0;
			this.btnMenuLeft.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnMenuLeft.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.btnMenuLeft.ImageKey = "left";
			this.btnMenuLeft.ImageList = this.ilsMenu;
			this.btnMenuLeft.Location = new global::System.Drawing.Point(15, 46);
			this.btnMenuLeft.Margin = new global::System.Windows.Forms.Padding(6);
			this.btnMenuLeft.Name = "btnMenuLeft";
			this.btnMenuLeft.Size = new global::System.Drawing.Size(28, 28);
			this.btnMenuLeft.TabIndex = 5;
			this.btnMenuLeft.Tag = "";
			this.btnMenuLeft.UseVisualStyleBackColor = true;
			this.btnMenuLeft.Click += new global::System.EventHandler(this.btnMenuLeft_ButtonClick);
			//
			// btnMenuOn
			//
			this.btnMenuOn.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.btnMenuOn.FlatAppearance.BorderSize = 0;
			this.btnMenuOn.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnMenuOn.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.btnMenuOn.ImageKey = "on";
			this.btnMenuOn.ImageList = this.ilsMenu;
			this.btnMenuOn.Location = new global::System.Drawing.Point(95, 6);
			this.btnMenuOn.Margin = new global::System.Windows.Forms.Padding(6);
			this.btnMenuOn.Name = "btnMenuOn";
			this.btnMenuOn.Size = new global::System.Drawing.Size(28, 28);
			this.btnMenuOn.TabIndex = 2;
			this.btnMenuOn.Tag = "";
			this.btnMenuOn.UseVisualStyleBackColor = true;
			this.btnMenuOn.Click += new global::System.EventHandler(this.btnMenuOn_ButtonClick);
			//
			// btnMenuUp
			//
			this.btnMenuUp.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.btnMenuUp.FlatAppearance.BorderSize = 0;
			this.btnMenuUp.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnMenuUp.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.btnMenuUp.ImageKey = "up";
			this.btnMenuUp.ImageList = this.ilsMenu;
			this.btnMenuUp.Location = new global::System.Drawing.Point(55, 6);
			this.btnMenuUp.Margin = new global::System.Windows.Forms.Padding(6);
			this.btnMenuUp.Name = "btnMenuUp";
			this.btnMenuUp.Size = new global::System.Drawing.Size(28, 28);
			this.btnMenuUp.TabIndex = 1;
			this.btnMenuUp.Tag = "";
			this.btnMenuUp.UseVisualStyleBackColor = true;
			this.btnMenuUp.Click += new global::System.EventHandler(this.btnMenuUp_ButtonClick);
			//
			// btnMenuOff
			//
			this.btnMenuOff.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.btnMenuOff.FlatAppearance.BorderSize = 0;
			this.btnMenuOff.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnMenuOff.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.btnMenuOff.ImageKey = "off";
			this.btnMenuOff.ImageList = this.ilsMenu;
			this.btnMenuOff.Location = new global::System.Drawing.Point(15, 6);
			this.btnMenuOff.Margin = new global::System.Windows.Forms.Padding(6);
			this.btnMenuOff.Name = "btnMenuOff";
			this.btnMenuOff.Size = new global::System.Drawing.Size(28, 28);
			this.btnMenuOff.TabIndex = 0;
			this.btnMenuOff.Tag = "";
			this.btnMenuOff.UseVisualStyleBackColor = true;
			this.btnMenuOff.Click += new global::System.EventHandler(this.btnMenuOff_ButtonClick);
			//
			// fraAux
			//
			this.fraAux.AutoSize = true;
			this.fraAux.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutAdvanced.SetColumnSpan(this.fraAux, 3);
			this.fraAux.Controls.Add(this.flowLayoutAux);
			this.fraAux.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.fraAux.ForeColor = global::System.Drawing.Color.Black;
			this.fraAux.Location = new global::System.Drawing.Point(3, 276);
			this.fraAux.Name = "fraAux";
			this.fraAux.Size = new global::System.Drawing.Size(407, 48);
			this.fraAux.TabIndex = 46;
			this.fraAux.TabStop = false;
			this.fraAux.Text = "Auxiliary Control";
			//
			// flowLayoutAux
			//
			this.flowLayoutAux.AutoSize = true;
			this.flowLayoutAux.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutAux.Controls.Add(this.cmbAuxInputs);
			this.flowLayoutAux.Controls.Add(this.cmdSetAux);
			this.flowLayoutAux.Controls.Add(this.cmdClearAux);
			this.flowLayoutAux.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutAux.Location = new global::System.Drawing.Point(3, 17);
			this.flowLayoutAux.Name = "flowLayoutAux";
			this.flowLayoutAux.Size = new global::System.Drawing.Size(401, 28);
			this.flowLayoutAux.TabIndex = 47;
			this.flowLayoutAux.WrapContents = false;
			//
			// cmbAuxInputs
			//
			this.cmbAuxInputs.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
			this.cmbAuxInputs.BackColor = global::System.Drawing.SystemColors.Window;
			this.cmbAuxInputs.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmbAuxInputs.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAuxInputs.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.cmbAuxInputs.Location = new global::System.Drawing.Point(3, 3);
			this.cmbAuxInputs.Name = "cmbAuxInputs";
			this.cmbAuxInputs.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmbAuxInputs.Size = new global::System.Drawing.Size(140, 21);
			this.cmbAuxInputs.TabIndex = 44;
			//
			// cmdSetAux
			//
			this.cmdSetAux.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
			this.cmdSetAux.AutoSize = true;
			this.cmdSetAux.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdSetAux.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdSetAux.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.cmdSetAux.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdSetAux.Location = new global::System.Drawing.Point(149, 3);
			this.cmdSetAux.Name = "cmdSetAux";
			this.cmdSetAux.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdSetAux.Size = new global::System.Drawing.Size(64, 22);
			this.cmdSetAux.TabIndex = 43;
			this.cmdSetAux.Text = "Set";
			this.cmdSetAux.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdSetAux.UseVisualStyleBackColor = false;
			this.cmdSetAux.Click += new global::System.EventHandler(this.cmdSetAux_Click);
			//
			// cmdClearAux
			//
			this.cmdClearAux.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
			this.cmdClearAux.AutoSize = true;
			this.cmdClearAux.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdClearAux.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdClearAux.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.cmdClearAux.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdClearAux.Location = new global::System.Drawing.Point(219, 3);
			this.cmdClearAux.Name = "cmdClearAux";
			this.cmdClearAux.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdClearAux.Size = new global::System.Drawing.Size(64, 22);
			this.cmdClearAux.TabIndex = 42;
			this.cmdClearAux.Text = "Clear";
			this.cmdClearAux.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdClearAux.UseVisualStyleBackColor = false;
			this.cmdClearAux.Click += new global::System.EventHandler(this.cmdClearAux_Click);
			//
			// tableLayoutAdvancedLeft
			//
			this.tableLayoutAdvancedLeft.AutoSize = true;
			this.tableLayoutAdvancedLeft.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutAdvancedLeft.ColumnCount = 1;
			this.tableLayoutAdvancedLeft.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutAdvancedLeft.Controls.Add(this.fraPatterns, 0, 1);
			this.tableLayoutAdvancedLeft.Controls.Add(this.fraTours, 0, 2);
			this.tableLayoutAdvancedLeft.Controls.Add(this.fraPresets, 0, 0);
			this.tableLayoutAdvancedLeft.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutAdvancedLeft.Location = new global::System.Drawing.Point(0, 3);
			this.tableLayoutAdvancedLeft.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.tableLayoutAdvancedLeft.Name = "tableLayoutAdvancedLeft";
			this.tableLayoutAdvancedLeft.RowCount = 3;
			this.tableLayoutAdvancedLeft.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutAdvancedLeft.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutAdvancedLeft.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutAdvancedLeft.Size = new global::System.Drawing.Size(152, 267);
			this.tableLayoutAdvancedLeft.TabIndex = 48;
			//
			// fraPatterns
			//
			this.fraPatterns.AutoSize = true;
			this.fraPatterns.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fraPatterns.Controls.Add(this.tableLayoutPatterns);
			this.fraPatterns.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.fraPatterns.ForeColor = global::System.Drawing.Color.Black;
			this.fraPatterns.Location = new global::System.Drawing.Point(3, 135);
			this.fraPatterns.Name = "fraPatterns";
			this.fraPatterns.Size = new global::System.Drawing.Size(146, 75);
			this.fraPatterns.TabIndex = 44;
			this.fraPatterns.TabStop = false;
			this.fraPatterns.Text = "Patterns";
			//
			// tableLayoutPatterns
			//
			this.tableLayoutPatterns.AutoSize = true;
			this.tableLayoutPatterns.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPatterns.ColumnCount = 2;
			this.tableLayoutPatterns.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.tableLayoutPatterns.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.tableLayoutPatterns.Controls.Add(this.cmdRunPattern, 1, 1);
			this.tableLayoutPatterns.Controls.Add(this.cmdRecordPattern, 0, 1);
			this.tableLayoutPatterns.Controls.Add(this.cboPattern, 0, 0);
			this.tableLayoutPatterns.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPatterns.Location = new global::System.Drawing.Point(3, 17);
			this.tableLayoutPatterns.Name = "tableLayoutPatterns";
			this.tableLayoutPatterns.RowCount = 2;
			this.tableLayoutPatterns.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutPatterns.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutPatterns.Size = new global::System.Drawing.Size(140, 55);
			this.tableLayoutPatterns.TabIndex = 48;
			//
			// cmdRunPattern
			//
			this.cmdRunPattern.Anchor = global::System.Windows.Forms.AnchorStyles.None;
			this.cmdRunPattern.AutoSize = true;
			this.cmdRunPattern.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdRunPattern.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdRunPattern.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.cmdRunPattern.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdRunPattern.Location = new global::System.Drawing.Point(73, 30);
			this.cmdRunPattern.Name = "cmdRunPattern";
			this.cmdRunPattern.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdRunPattern.Size = new global::System.Drawing.Size(64, 22);
			this.cmdRunPattern.TabIndex = 12;
			this.cmdRunPattern.Text = "Run";
			this.cmdRunPattern.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdRunPattern.UseVisualStyleBackColor = false;
			this.cmdRunPattern.Click += new global::System.EventHandler(this.cmdRunPattern_Click);
			//
			// cmdRecordPattern
			//
			this.cmdRecordPattern.Anchor = global::System.Windows.Forms.AnchorStyles.None;
			this.cmdRecordPattern.AutoSize = true;
			this.cmdRecordPattern.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdRecordPattern.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdRecordPattern.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.cmdRecordPattern.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdRecordPattern.Location = new global::System.Drawing.Point(3, 30);
			this.cmdRecordPattern.Name = "cmdRecordPattern";
			this.cmdRecordPattern.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdRecordPattern.Size = new global::System.Drawing.Size(64, 22);
			this.cmdRecordPattern.TabIndex = 11;
			this.cmdRecordPattern.Text = "Record";
			this.cmdRecordPattern.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdRecordPattern.UseVisualStyleBackColor = false;
			this.cmdRecordPattern.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.cmdRecordPattern_KeyUp);
			this.cmdRecordPattern.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.cmdRecordPattern_MouseUp);
			//
			// cboPattern
			//
			this.cboPattern.BackColor = global::System.Drawing.SystemColors.Window;
			this.tableLayoutPatterns.SetColumnSpan(this.cboPattern, 2);
			this.cboPattern.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cboPattern.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.cboPattern.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPattern.ForeColor = global::System.Drawing.SystemColors.WindowText;
			this.cboPattern.Location = new global::System.Drawing.Point(3, 3);
			this.cboPattern.Name = "cboPattern";
			this.cboPattern.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cboPattern.Size = new global::System.Drawing.Size(134, 21);
			this.cboPattern.TabIndex = 10;
			//
			// fraTours
			//
			this.fraTours.AutoSize = true;
			this.fraTours.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fraTours.Controls.Add(this.tableLayoutTours);
			this.fraTours.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.fraTours.ForeColor = global::System.Drawing.Color.Black;
			this.fraTours.Location = new global::System.Drawing.Point(3, 216);
			this.fraTours.Name = "fraTours";
			this.fraTours.Size = new global::System.Drawing.Size(146, 48);
			this.fraTours.TabIndex = 41;
			this.fraTours.TabStop = false;
			this.fraTours.Text = "Tours";
			//
			// tableLayoutTours
			//
			this.tableLayoutTours.AutoSize = true;
			this.tableLayoutTours.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutTours.ColumnCount = 2;
			this.tableLayoutTours.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.tableLayoutTours.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.tableLayoutTours.Controls.Add(this.cmdRunSeq, 1, 0);
			this.tableLayoutTours.Controls.Add(this.cmdChangeSeq, 0, 0);
			this.tableLayoutTours.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutTours.Location = new global::System.Drawing.Point(3, 17);
			this.tableLayoutTours.Name = "tableLayoutTours";
			this.tableLayoutTours.RowCount = 1;
			this.tableLayoutTours.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutTours.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
			this.tableLayoutTours.Size = new global::System.Drawing.Size(140, 28);
			this.tableLayoutTours.TabIndex = 43;
			//
			// cmdRunSeq
			//
			this.cmdRunSeq.Anchor = global::System.Windows.Forms.AnchorStyles.Top;
			this.cmdRunSeq.AutoSize = true;
			this.cmdRunSeq.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdRunSeq.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdRunSeq.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.cmdRunSeq.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdRunSeq.Location = new global::System.Drawing.Point(73, 3);
			this.cmdRunSeq.Name = "cmdRunSeq";
			this.cmdRunSeq.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdRunSeq.Size = new global::System.Drawing.Size(64, 22);
			this.cmdRunSeq.TabIndex = 14;
			this.cmdRunSeq.Text = "Run";
			this.cmdRunSeq.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdRunSeq.UseVisualStyleBackColor = false;
			this.cmdRunSeq.Click += new global::System.EventHandler(this.cmdRunSeq_Click);
			//
			// cmdChangeSeq
			//
			this.cmdChangeSeq.Anchor = global::System.Windows.Forms.AnchorStyles.Top;
			this.cmdChangeSeq.AutoSize = true;
			this.cmdChangeSeq.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdChangeSeq.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdChangeSeq.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.cmdChangeSeq.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdChangeSeq.Location = new global::System.Drawing.Point(3, 3);
			this.cmdChangeSeq.Name = "cmdChangeSeq";
			this.cmdChangeSeq.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdChangeSeq.Size = new global::System.Drawing.Size(64, 22);
			this.cmdChangeSeq.TabIndex = 13;
			this.cmdChangeSeq.Text = "Settings";
			this.cmdChangeSeq.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdChangeSeq.UseVisualStyleBackColor = false;
			this.cmdChangeSeq.Click += new global::System.EventHandler(this.cmdChangeSeq_Click);
			//
			// fraPresets
			//
			this.fraPresets.AutoSize = true;
			this.fraPresets.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fraPresets.Controls.Add(this.tableLayoutPresets);
			this.fraPresets.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.fraPresets.ForeColor = global::System.Drawing.Color.Black;
			this.fraPresets.Location = new global::System.Drawing.Point(3, 3);
			this.fraPresets.Name = "fraPresets";
			this.fraPresets.Size = new global::System.Drawing.Size(146, 126);
			this.fraPresets.TabIndex = 47;
			this.fraPresets.TabStop = false;
			this.fraPresets.Text = "Presets";
			//
			// tableLayoutPresets
			//
			this.tableLayoutPresets.AutoSize = true;
			this.tableLayoutPresets.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPresets.ColumnCount = 2;
			this.tableLayoutPresets.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.tableLayoutPresets.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.tableLayoutPresets.Controls.Add(this.tableQuickPreset, 0, 2);
			this.tableLayoutPresets.Controls.Add(this.cboPreset, 0, 0);
			this.tableLayoutPresets.Controls.Add(this.cmdGotoPreset, 1, 1);
			this.tableLayoutPresets.Controls.Add(this.cmdSavePreset, 0, 1);
			this.tableLayoutPresets.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPresets.Location = new global::System.Drawing.Point(3, 17);
			this.tableLayoutPresets.Name = "tableLayoutPresets";
			this.tableLayoutPresets.RowCount = 3;
			this.tableLayoutPresets.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutPresets.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutPresets.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutPresets.Size = new global::System.Drawing.Size(140, 106);
			this.tableLayoutPresets.TabIndex = 43;
			//
			// tableQuickPreset
			//
			this.tableQuickPreset.AutoSize = true;
			this.tableQuickPreset.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableQuickPreset.ColumnCount = 5;
			this.tableLayoutPresets.SetColumnSpan(this.tableQuickPreset, 2);
			this.tableQuickPreset.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 20f));
			this.tableQuickPreset.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 20f));
			this.tableQuickPreset.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 20f));
			this.tableQuickPreset.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 20f));
			this.tableQuickPreset.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 20f));
			this.tableQuickPreset.Controls.Add(this.btnPreset10, 4, 1);
			this.tableQuickPreset.Controls.Add(this.btnPreset9, 3, 1);
			this.tableQuickPreset.Controls.Add(this.btnPreset8, 2, 1);
			this.tableQuickPreset.Controls.Add(this.btnPreset7, 1, 1);
			this.tableQuickPreset.Controls.Add(this.btnPreset6, 0, 1);
			this.tableQuickPreset.Controls.Add(this.btnPreset5, 4, 0);
			this.tableQuickPreset.Controls.Add(this.btnPreset4, 3, 0);
			this.tableQuickPreset.Controls.Add(this.btnPreset3, 2, 0);
			this.tableQuickPreset.Controls.Add(this.btnPreset2, 1, 0);
			this.tableQuickPreset.Controls.Add(this.btnPreset1, 0, 0);
			this.tableQuickPreset.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableQuickPreset.Location = new global::System.Drawing.Point(3, 59);
			this.tableQuickPreset.Name = "tableQuickPreset";
			this.tableQuickPreset.RowCount = 2;
			this.tableQuickPreset.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.tableQuickPreset.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
			this.tableQuickPreset.Size = new global::System.Drawing.Size(134, 44);
			this.tableQuickPreset.TabIndex = 10;
			//
			// btnPreset10
			//
			this.btnPreset10.AutoSize = true;
			this.btnPreset10.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPreset10.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.btnPreset10.FlatAppearance.BorderSize = 0;
			this.btnPreset10.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnPreset10.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.btnPreset10.Location = new global::System.Drawing.Point(104, 22);
			this.btnPreset10.Margin = new System.Windows.Forms.Padding(0);
			this.btnPreset10.Name = "btnPreset10";
			this.btnPreset10.Size = new global::System.Drawing.Size(30, 22);
			this.btnPreset10.TabIndex = 9;
			this.btnPreset10.Tag = "10";
			this.btnPreset10.Text = "10";
			this.btnPreset10.UseVisualStyleBackColor = true;
			this.btnPreset10.Click += new global::System.EventHandler(this.tbrQuickPreset_ButtonClick);
			//
			// btnPreset9
			//
			this.btnPreset9.AutoSize = true;
			this.btnPreset9.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPreset9.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.btnPreset9.FlatAppearance.BorderSize = 0;
			this.btnPreset9.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnPreset9.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.btnPreset9.Location = new global::System.Drawing.Point(78, 22);
			this.btnPreset9.Margin = new System.Windows.Forms.Padding(0);
			this.btnPreset9.Name = "btnPreset9";
			this.btnPreset9.Size = new global::System.Drawing.Size(26, 22);
			this.btnPreset9.TabIndex = 8;
			this.btnPreset9.Tag = "9";
			this.btnPreset9.Text = "9";
			this.btnPreset9.UseVisualStyleBackColor = true;
			this.btnPreset9.Click += new global::System.EventHandler(this.tbrQuickPreset_ButtonClick);
			//
			// btnPreset8
			//
			this.btnPreset8.AutoSize = true;
			this.btnPreset8.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPreset8.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.btnPreset8.FlatAppearance.BorderSize = 0;
			this.btnPreset8.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnPreset8.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.btnPreset8.Location = new global::System.Drawing.Point(52, 22);
			this.btnPreset8.Margin = new System.Windows.Forms.Padding(0);
			this.btnPreset8.Name = "btnPreset8";
			this.btnPreset8.Size = new global::System.Drawing.Size(26, 22);
			this.btnPreset8.TabIndex = 7;
			this.btnPreset8.Tag = "8";
			this.btnPreset8.Text = "8";
			this.btnPreset8.UseVisualStyleBackColor = true;
			this.btnPreset8.Click += new global::System.EventHandler(this.tbrQuickPreset_ButtonClick);
			//
			// btnPreset7
			//
			this.btnPreset7.AutoSize = true;
			this.btnPreset7.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPreset7.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.btnPreset7.FlatAppearance.BorderSize = 0;
			this.btnPreset7.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnPreset7.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.btnPreset7.Location = new global::System.Drawing.Point(26, 22);
			this.btnPreset7.Margin = new System.Windows.Forms.Padding(0);
			this.btnPreset7.Name = "btnPreset7";
			this.btnPreset7.Size = new global::System.Drawing.Size(26, 22);
			this.btnPreset7.TabIndex = 6;
			this.btnPreset7.Tag = "7";
			this.btnPreset7.Text = "7";
			this.btnPreset7.UseVisualStyleBackColor = true;
			this.btnPreset7.Click += new global::System.EventHandler(this.tbrQuickPreset_ButtonClick);
			//
			// btnPreset6
			//
			this.btnPreset6.AutoSize = true;
			this.btnPreset6.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPreset6.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.btnPreset6.FlatAppearance.BorderSize = 0;
			this.btnPreset6.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnPreset6.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.btnPreset6.Location = new global::System.Drawing.Point(0, 22);
			this.btnPreset6.Margin = new System.Windows.Forms.Padding(0);
			this.btnPreset6.Name = "btnPreset6";
			this.btnPreset6.Size = new global::System.Drawing.Size(26, 22);
			this.btnPreset6.TabIndex = 5;
			this.btnPreset6.Tag = "6";
			this.btnPreset6.Text = "6";
			this.btnPreset6.UseVisualStyleBackColor = true;
			this.btnPreset6.Click += new global::System.EventHandler(this.tbrQuickPreset_ButtonClick);
			//
			// btnPreset5
			//
			this.btnPreset5.AutoSize = true;
			this.btnPreset5.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPreset5.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.btnPreset5.FlatAppearance.BorderSize = 0;
			this.btnPreset5.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnPreset5.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.btnPreset5.Location = new global::System.Drawing.Point(104, 0);
			this.btnPreset5.Margin = new System.Windows.Forms.Padding(0);
			this.btnPreset5.Name = "btnPreset5";
			this.btnPreset5.Size = new global::System.Drawing.Size(30, 22);
			this.btnPreset5.TabIndex = 4;
			this.btnPreset5.Tag = "5";
			this.btnPreset5.Text = "5";
			this.btnPreset5.UseVisualStyleBackColor = true;
			this.btnPreset5.Click += new global::System.EventHandler(this.tbrQuickPreset_ButtonClick);
			//
			// btnPreset4
			//
			this.btnPreset4.AutoSize = true;
			this.btnPreset4.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPreset4.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.btnPreset4.FlatAppearance.BorderSize = 0;
			this.btnPreset4.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnPreset4.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.btnPreset4.Location = new global::System.Drawing.Point(78, 0);
			this.btnPreset4.Margin = new System.Windows.Forms.Padding(0);
			this.btnPreset4.Name = "btnPreset4";
			this.btnPreset4.Size = new global::System.Drawing.Size(26, 22);
			this.btnPreset4.TabIndex = 3;
			this.btnPreset4.Tag = "4";
			this.btnPreset4.Text = "4";
			this.btnPreset4.UseVisualStyleBackColor = true;
			this.btnPreset4.Click += new global::System.EventHandler(this.tbrQuickPreset_ButtonClick);
			//
			// btnPreset3
			//
			this.btnPreset3.AutoSize = true;
			this.btnPreset3.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPreset3.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.btnPreset3.FlatAppearance.BorderSize = 0;
			this.btnPreset3.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnPreset3.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.btnPreset3.Location = new global::System.Drawing.Point(52, 0);
			this.btnPreset3.Margin = new System.Windows.Forms.Padding(0);
			this.btnPreset3.Name = "btnPreset3";
			this.btnPreset3.Size = new global::System.Drawing.Size(26, 22);
			this.btnPreset3.TabIndex = 2;
			this.btnPreset3.Tag = "3";
			this.btnPreset3.Text = "3";
			this.btnPreset3.UseVisualStyleBackColor = true;
			this.btnPreset3.Click += new global::System.EventHandler(this.tbrQuickPreset_ButtonClick);
			//
			// btnPreset2
			//
			this.btnPreset2.AutoSize = true;
			this.btnPreset2.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPreset2.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.btnPreset2.FlatAppearance.BorderSize = 0;
			this.btnPreset2.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnPreset2.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.btnPreset2.Location = new global::System.Drawing.Point(26, 0);
			this.btnPreset2.Margin = new System.Windows.Forms.Padding(0);
			this.btnPreset2.Name = "btnPreset2";
			this.btnPreset2.Size = new global::System.Drawing.Size(26, 22);
			this.btnPreset2.TabIndex = 1;
			this.btnPreset2.Tag = "2";
			this.btnPreset2.Text = "2";
			this.btnPreset2.UseVisualStyleBackColor = true;
			this.btnPreset2.Click += new global::System.EventHandler(this.tbrQuickPreset_ButtonClick);
			//
			// btnPreset1
			//
			this.btnPreset1.AutoSize = true;
			this.btnPreset1.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPreset1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.btnPreset1.FlatAppearance.BorderSize = 0;
			this.btnPreset1.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnPreset1.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.btnPreset1.Location = new global::System.Drawing.Point(0, 0);
			this.btnPreset1.Margin = new System.Windows.Forms.Padding(0);
			this.btnPreset1.Name = "btnPreset1";
			this.btnPreset1.Size = new global::System.Drawing.Size(26, 22);
			this.btnPreset1.TabIndex = 0;
			this.btnPreset1.Tag = "1";
			this.btnPreset1.Text = "1";
			this.btnPreset1.UseVisualStyleBackColor = true;
			this.btnPreset1.Click += new global::System.EventHandler(this.tbrQuickPreset_ButtonClick);
			//
			// cboPreset
			//
			this.cboPreset.BackColor = global::System.Drawing.SystemColors.Window;
			this.tableLayoutPresets.SetColumnSpan(this.cboPreset, 2);
			this.cboPreset.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cboPreset.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.cboPreset.ForeColor = Color.Black;
			this.cboPreset.Location = new global::System.Drawing.Point(3, 3);
			this.cboPreset.MaxLength = 32767;
			this.cboPreset.Name = "cboPreset";
			this.cboPreset.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cboPreset.SelectedIndex = -1;
			this.cboPreset.Size = new global::System.Drawing.Size(134, 22);
			this.cboPreset.TabIndex = 6;
			//
			// cmdGotoPreset
			//
			this.cmdGotoPreset.Anchor = global::System.Windows.Forms.AnchorStyles.None;
			this.cmdGotoPreset.AutoSize = true;
			this.cmdGotoPreset.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdGotoPreset.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdGotoPreset.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.cmdGotoPreset.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdGotoPreset.Location = new global::System.Drawing.Point(73, 31);
			this.cmdGotoPreset.Name = "cmdGotoPreset";
			this.cmdGotoPreset.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdGotoPreset.Size = new global::System.Drawing.Size(64, 22);
			this.cmdGotoPreset.TabIndex = 8;
			this.cmdGotoPreset.Text = "Goto";
			this.cmdGotoPreset.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdGotoPreset.UseVisualStyleBackColor = false;
			this.cmdGotoPreset.Click += new global::System.EventHandler(this.cmdGotoPreset_Click);
			//
			// cmdSavePreset
			//
			this.cmdSavePreset.Anchor = global::System.Windows.Forms.AnchorStyles.None;
			this.cmdSavePreset.AutoSize = true;
			this.cmdSavePreset.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdSavePreset.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdSavePreset.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.cmdSavePreset.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdSavePreset.Location = new global::System.Drawing.Point(3, 31);
			this.cmdSavePreset.Name = "cmdSavePreset";
			this.cmdSavePreset.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdSavePreset.Size = new global::System.Drawing.Size(64, 22);
			this.cmdSavePreset.TabIndex = 7;
			this.cmdSavePreset.Text = "Save";
			this.cmdSavePreset.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdSavePreset.UseVisualStyleBackColor = false;
			this.cmdSavePreset.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.cmdSavePreset_KeyUp);
			this.cmdSavePreset.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.cmdSavePreset_MouseUp);
			//
			// tableLayoutAdvancedRight
			//
			this.tableLayoutAdvancedRight.AutoSize = true;
			this.tableLayoutAdvancedRight.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutAdvancedRight.ColumnCount = 1;
			this.tableLayoutAdvancedRight.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutAdvancedRight.Controls.Add(this.cmdSyncTime, 0, 0);
			this.tableLayoutAdvancedRight.Controls.Add(this.fraKeypad, 0, 1);
			this.tableLayoutAdvancedRight.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutAdvancedRight.Location = new global::System.Drawing.Point(302, 3);
			this.tableLayoutAdvancedRight.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.tableLayoutAdvancedRight.Name = "tableLayoutAdvancedRight";
			this.tableLayoutAdvancedRight.RowCount = 3;
			this.tableLayoutAdvancedRight.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutAdvancedRight.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutAdvancedRight.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutAdvancedRight.Size = new global::System.Drawing.Size(111, 267);
			this.tableLayoutAdvancedRight.TabIndex = 50;
			//
			// cmdSyncTime
			//
			this.cmdSyncTime.Anchor = global::System.Windows.Forms.AnchorStyles.None;
			this.cmdSyncTime.AutoSize = true;
			this.cmdSyncTime.BackColor = global::System.Drawing.SystemColors.Control;
			this.cmdSyncTime.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.cmdSyncTime.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.cmdSyncTime.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.cmdSyncTime.Location = new global::System.Drawing.Point(17, 3);
			this.cmdSyncTime.Name = "cmdSyncTime";
			this.cmdSyncTime.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.cmdSyncTime.Size = new global::System.Drawing.Size(77, 22);
			this.cmdSyncTime.TabIndex = 40;
			this.cmdSyncTime.Text = "_Sync Time";
			this.cmdSyncTime.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.cmdSyncTime.UseVisualStyleBackColor = false;
			this.cmdSyncTime.Click += new global::System.EventHandler(this.cmdSyncTime_Click);
			//
			// fraKeypad
			//
			this.fraKeypad.AutoSize = true;
			this.fraKeypad.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fraKeypad.Controls.Add(this.tableLayoutPanel1);
			this.fraKeypad.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.fraKeypad.Location = new global::System.Drawing.Point(3, 31);
			this.fraKeypad.Name = "fraKeypad";
			this.fraKeypad.Size = new global::System.Drawing.Size(105, 140);
			this.fraKeypad.TabIndex = 42;
			this.fraKeypad.TabStop = false;
			this.fraKeypad.Text = "KeyPad";
			//
			// tableLayoutPanel1
			//
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 33.33333f));
			this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 33.33334f));
			this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 33.33334f));
			this.tableLayoutPanel1.Controls.Add(this._cmdMatrixControl_0, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this._cmdMatrixControl_5, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this._cmdMatrixControl_3, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this._cmdMatrixControl_4, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this._cmdMatrixControl_11, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this._cmdMatrixControl_2, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this._cmdMatrixControl_12, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this._cmdMatrixControl_1, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this._cmdMatrixControl_13, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this._cmdMatrixControl_10, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this._cmdMatrixControl_9, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this._cmdMatrixControl_8, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this._cmdMatrixControl_7, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this._cmdMatrixControl_6, 2, 3);
			this.tableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new global::System.Drawing.Point(3, 17);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 20.00001f));
			this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 10f));
			this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 20f));
			this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 20f));
			this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 20f));
			this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 20f));
			this.tableLayoutPanel1.Size = new global::System.Drawing.Size(99, 120);
			this.tableLayoutPanel1.TabIndex = 48;
			//
			// _cmdMatrixControl_0
			//
			this._cmdMatrixControl_0.AutoSize = true;
			this._cmdMatrixControl_0.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._cmdMatrixControl_0.BackColor = global::System.Drawing.SystemColors.Control;
			this._cmdMatrixControl_0.Cursor = global::System.Windows.Forms.Cursors.Default;
			this._cmdMatrixControl_0.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._cmdMatrixControl_0.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this._cmdMatrixControl_0.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this._cmdMatrixControl_0.Location = new global::System.Drawing.Point(0, 95);
			this._cmdMatrixControl_0.Margin = new System.Windows.Forms.Padding(0);
			this._cmdMatrixControl_0.Name = "_cmdMatrixControl_0";
			this._cmdMatrixControl_0.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this._cmdMatrixControl_0.Size = new global::System.Drawing.Size(32, 25);
			this._cmdMatrixControl_0.TabIndex = 38;
			this._cmdMatrixControl_0.TabStop = false;
			this._cmdMatrixControl_0.Text = "0";
			this._cmdMatrixControl_0.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdMatrixControl_0.UseVisualStyleBackColor = false;
			this._cmdMatrixControl_0.Click += new global::System.EventHandler(this.cmdMatrixControl_Click);
			//
			// _cmdMatrixControl_5
			//
			this._cmdMatrixControl_5.AutoSize = true;
			this._cmdMatrixControl_5.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._cmdMatrixControl_5.BackColor = global::System.Drawing.SystemColors.Control;
			this._cmdMatrixControl_5.Cursor = global::System.Windows.Forms.Cursors.Default;
			this._cmdMatrixControl_5.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._cmdMatrixControl_5.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this._cmdMatrixControl_5.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this._cmdMatrixControl_5.Location = new global::System.Drawing.Point(32, 53);
			this._cmdMatrixControl_5.Margin = new System.Windows.Forms.Padding(0);
			this._cmdMatrixControl_5.Name = "_cmdMatrixControl_5";
			this._cmdMatrixControl_5.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this._cmdMatrixControl_5.Size = new global::System.Drawing.Size(33, 21);
			this._cmdMatrixControl_5.TabIndex = 33;
			this._cmdMatrixControl_5.TabStop = false;
			this._cmdMatrixControl_5.Text = "5";
			this._cmdMatrixControl_5.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdMatrixControl_5.UseVisualStyleBackColor = false;
			this._cmdMatrixControl_5.Click += new global::System.EventHandler(this.cmdMatrixControl_Click);
			//
			// _cmdMatrixControl_3
			//
			this._cmdMatrixControl_3.AutoSize = true;
			this._cmdMatrixControl_3.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._cmdMatrixControl_3.BackColor = global::System.Drawing.SystemColors.Control;
			this._cmdMatrixControl_3.Cursor = global::System.Windows.Forms.Cursors.Default;
			this._cmdMatrixControl_3.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._cmdMatrixControl_3.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this._cmdMatrixControl_3.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this._cmdMatrixControl_3.Location = new global::System.Drawing.Point(65, 32);
			this._cmdMatrixControl_3.Margin = new System.Windows.Forms.Padding(0);
			this._cmdMatrixControl_3.Name = "_cmdMatrixControl_3";
			this._cmdMatrixControl_3.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this._cmdMatrixControl_3.Size = new global::System.Drawing.Size(34, 21);
			this._cmdMatrixControl_3.TabIndex = 31;
			this._cmdMatrixControl_3.TabStop = false;
			this._cmdMatrixControl_3.Text = "3";
			this._cmdMatrixControl_3.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdMatrixControl_3.UseVisualStyleBackColor = false;
			this._cmdMatrixControl_3.Click += new global::System.EventHandler(this.cmdMatrixControl_Click);
			//
			// _cmdMatrixControl_4
			//
			this._cmdMatrixControl_4.AutoSize = true;
			this._cmdMatrixControl_4.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._cmdMatrixControl_4.BackColor = global::System.Drawing.SystemColors.Control;
			this._cmdMatrixControl_4.Cursor = global::System.Windows.Forms.Cursors.Default;
			this._cmdMatrixControl_4.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._cmdMatrixControl_4.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this._cmdMatrixControl_4.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this._cmdMatrixControl_4.Location = new global::System.Drawing.Point(0, 53);
			this._cmdMatrixControl_4.Margin = new System.Windows.Forms.Padding(0);
			this._cmdMatrixControl_4.Name = "_cmdMatrixControl_4";
			this._cmdMatrixControl_4.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this._cmdMatrixControl_4.Size = new global::System.Drawing.Size(32, 21);
			this._cmdMatrixControl_4.TabIndex = 32;
			this._cmdMatrixControl_4.TabStop = false;
			this._cmdMatrixControl_4.Text = "4";
			this._cmdMatrixControl_4.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdMatrixControl_4.UseVisualStyleBackColor = false;
			this._cmdMatrixControl_4.Click += new global::System.EventHandler(this.cmdMatrixControl_Click);
			//
			// _cmdMatrixControl_11
			//
			this._cmdMatrixControl_11.AutoSize = true;
			this._cmdMatrixControl_11.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._cmdMatrixControl_11.BackColor = global::System.Drawing.SystemColors.Control;
			this._cmdMatrixControl_11.Cursor = global::System.Windows.Forms.Cursors.Default;
			this._cmdMatrixControl_11.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._cmdMatrixControl_11.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this._cmdMatrixControl_11.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this._cmdMatrixControl_11.Location = new global::System.Drawing.Point(0, 0);
			this._cmdMatrixControl_11.Margin = new System.Windows.Forms.Padding(0);
			this._cmdMatrixControl_11.Name = "_cmdMatrixControl_11";
			this._cmdMatrixControl_11.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this._cmdMatrixControl_11.Size = new global::System.Drawing.Size(32, 22);
			this._cmdMatrixControl_11.TabIndex = 26;
			this._cmdMatrixControl_11.TabStop = false;
			this._cmdMatrixControl_11.Text = "F1";
			this._cmdMatrixControl_11.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdMatrixControl_11.UseVisualStyleBackColor = false;
			this._cmdMatrixControl_11.Click += new global::System.EventHandler(this.cmdMatrixControl_Click);
			//
			// _cmdMatrixControl_2
			//
			this._cmdMatrixControl_2.AutoSize = true;
			this._cmdMatrixControl_2.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._cmdMatrixControl_2.BackColor = global::System.Drawing.SystemColors.Control;
			this._cmdMatrixControl_2.Cursor = global::System.Windows.Forms.Cursors.Default;
			this._cmdMatrixControl_2.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._cmdMatrixControl_2.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this._cmdMatrixControl_2.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this._cmdMatrixControl_2.Location = new global::System.Drawing.Point(32, 32);
			this._cmdMatrixControl_2.Margin = new System.Windows.Forms.Padding(0);
			this._cmdMatrixControl_2.Name = "_cmdMatrixControl_2";
			this._cmdMatrixControl_2.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this._cmdMatrixControl_2.Size = new global::System.Drawing.Size(33, 21);
			this._cmdMatrixControl_2.TabIndex = 30;
			this._cmdMatrixControl_2.TabStop = false;
			this._cmdMatrixControl_2.Text = "2";
			this._cmdMatrixControl_2.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdMatrixControl_2.UseVisualStyleBackColor = false;
			this._cmdMatrixControl_2.Click += new global::System.EventHandler(this.cmdMatrixControl_Click);
			//
			// _cmdMatrixControl_12
			//
			this._cmdMatrixControl_12.AutoSize = true;
			this._cmdMatrixControl_12.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._cmdMatrixControl_12.BackColor = global::System.Drawing.SystemColors.Control;
			this._cmdMatrixControl_12.Cursor = global::System.Windows.Forms.Cursors.Default;
			this._cmdMatrixControl_12.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._cmdMatrixControl_12.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this._cmdMatrixControl_12.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this._cmdMatrixControl_12.Location = new global::System.Drawing.Point(32, 0);
			this._cmdMatrixControl_12.Margin = new System.Windows.Forms.Padding(0);
			this._cmdMatrixControl_12.Name = "_cmdMatrixControl_12";
			this._cmdMatrixControl_12.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this._cmdMatrixControl_12.Size = new global::System.Drawing.Size(33, 22);
			this._cmdMatrixControl_12.TabIndex = 27;
			this._cmdMatrixControl_12.TabStop = false;
			this._cmdMatrixControl_12.Text = "F2";
			this._cmdMatrixControl_12.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdMatrixControl_12.UseVisualStyleBackColor = false;
			this._cmdMatrixControl_12.Click += new global::System.EventHandler(this.cmdMatrixControl_Click);
			//
			// _cmdMatrixControl_1
			//
			this._cmdMatrixControl_1.AutoSize = true;
			this._cmdMatrixControl_1.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._cmdMatrixControl_1.BackColor = global::System.Drawing.SystemColors.Control;
			this._cmdMatrixControl_1.Cursor = global::System.Windows.Forms.Cursors.Default;
			this._cmdMatrixControl_1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._cmdMatrixControl_1.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this._cmdMatrixControl_1.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this._cmdMatrixControl_1.Location = new global::System.Drawing.Point(0, 32);
			this._cmdMatrixControl_1.Margin = new System.Windows.Forms.Padding(0);
			this._cmdMatrixControl_1.Name = "_cmdMatrixControl_1";
			this._cmdMatrixControl_1.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this._cmdMatrixControl_1.Size = new global::System.Drawing.Size(32, 21);
			this._cmdMatrixControl_1.TabIndex = 29;
			this._cmdMatrixControl_1.TabStop = false;
			this._cmdMatrixControl_1.Text = "1";
			this._cmdMatrixControl_1.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdMatrixControl_1.UseVisualStyleBackColor = false;
			this._cmdMatrixControl_1.Click += new global::System.EventHandler(this.cmdMatrixControl_Click);
			//
			// _cmdMatrixControl_13
			//
			this._cmdMatrixControl_13.AutoSize = true;
			this._cmdMatrixControl_13.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._cmdMatrixControl_13.BackColor = global::System.Drawing.SystemColors.Control;
			this._cmdMatrixControl_13.Cursor = global::System.Windows.Forms.Cursors.Default;
			this._cmdMatrixControl_13.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._cmdMatrixControl_13.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this._cmdMatrixControl_13.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this._cmdMatrixControl_13.Location = new global::System.Drawing.Point(65, 0);
			this._cmdMatrixControl_13.Margin = new System.Windows.Forms.Padding(0);
			this._cmdMatrixControl_13.Name = "_cmdMatrixControl_13";
			this._cmdMatrixControl_13.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this._cmdMatrixControl_13.Size = new global::System.Drawing.Size(34, 22);
			this._cmdMatrixControl_13.TabIndex = 28;
			this._cmdMatrixControl_13.TabStop = false;
			this._cmdMatrixControl_13.Text = "F3";
			this._cmdMatrixControl_13.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdMatrixControl_13.UseVisualStyleBackColor = false;
			this._cmdMatrixControl_13.Click += new global::System.EventHandler(this.cmdMatrixControl_Click);
			//
			// _cmdMatrixControl_10
			//
			this._cmdMatrixControl_10.AutoSize = true;
			this._cmdMatrixControl_10.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._cmdMatrixControl_10.BackColor = global::System.Drawing.SystemColors.Control;
			this.tableLayoutPanel1.SetColumnSpan(this._cmdMatrixControl_10, 2);
			this._cmdMatrixControl_10.Cursor = global::System.Windows.Forms.Cursors.Default;
			this._cmdMatrixControl_10.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._cmdMatrixControl_10.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this._cmdMatrixControl_10.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this._cmdMatrixControl_10.Location = new global::System.Drawing.Point(32, 95);
			this._cmdMatrixControl_10.Margin = new System.Windows.Forms.Padding(0);
			this._cmdMatrixControl_10.Name = "_cmdMatrixControl_10";
			this._cmdMatrixControl_10.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this._cmdMatrixControl_10.Size = new global::System.Drawing.Size(67, 25);
			this._cmdMatrixControl_10.TabIndex = 39;
			this._cmdMatrixControl_10.TabStop = false;
			this._cmdMatrixControl_10.Text = "Ack";
			this._cmdMatrixControl_10.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdMatrixControl_10.UseVisualStyleBackColor = false;
			this._cmdMatrixControl_10.Click += new global::System.EventHandler(this.cmdMatrixControl_Click);
			//
			// _cmdMatrixControl_9
			//
			this._cmdMatrixControl_9.AutoSize = true;
			this._cmdMatrixControl_9.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._cmdMatrixControl_9.BackColor = global::System.Drawing.SystemColors.Control;
			this._cmdMatrixControl_9.Cursor = global::System.Windows.Forms.Cursors.Default;
			this._cmdMatrixControl_9.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._cmdMatrixControl_9.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this._cmdMatrixControl_9.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this._cmdMatrixControl_9.Location = new global::System.Drawing.Point(65, 74);
			this._cmdMatrixControl_9.Margin = new System.Windows.Forms.Padding(0);
			this._cmdMatrixControl_9.Name = "_cmdMatrixControl_9";
			this._cmdMatrixControl_9.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this._cmdMatrixControl_9.Size = new global::System.Drawing.Size(34, 21);
			this._cmdMatrixControl_9.TabIndex = 37;
			this._cmdMatrixControl_9.TabStop = false;
			this._cmdMatrixControl_9.Text = "9";
			this._cmdMatrixControl_9.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdMatrixControl_9.UseVisualStyleBackColor = false;
			this._cmdMatrixControl_9.Click += new global::System.EventHandler(this.cmdMatrixControl_Click);
			//
			// _cmdMatrixControl_8
			//
			this._cmdMatrixControl_8.AutoSize = true;
			this._cmdMatrixControl_8.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._cmdMatrixControl_8.BackColor = global::System.Drawing.SystemColors.Control;
			this._cmdMatrixControl_8.Cursor = global::System.Windows.Forms.Cursors.Default;
			this._cmdMatrixControl_8.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._cmdMatrixControl_8.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this._cmdMatrixControl_8.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this._cmdMatrixControl_8.Location = new global::System.Drawing.Point(32, 74);
			this._cmdMatrixControl_8.Margin = new System.Windows.Forms.Padding(0);
			this._cmdMatrixControl_8.Name = "_cmdMatrixControl_8";
			this._cmdMatrixControl_8.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this._cmdMatrixControl_8.Size = new global::System.Drawing.Size(33, 21);
			this._cmdMatrixControl_8.TabIndex = 36;
			this._cmdMatrixControl_8.TabStop = false;
			this._cmdMatrixControl_8.Text = "8";
			this._cmdMatrixControl_8.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdMatrixControl_8.UseVisualStyleBackColor = false;
			this._cmdMatrixControl_8.Click += new global::System.EventHandler(this.cmdMatrixControl_Click);
			//
			// _cmdMatrixControl_7
			//
			this._cmdMatrixControl_7.AutoSize = true;
			this._cmdMatrixControl_7.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._cmdMatrixControl_7.BackColor = global::System.Drawing.SystemColors.Control;
			this._cmdMatrixControl_7.Cursor = global::System.Windows.Forms.Cursors.Default;
			this._cmdMatrixControl_7.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._cmdMatrixControl_7.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this._cmdMatrixControl_7.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this._cmdMatrixControl_7.Location = new global::System.Drawing.Point(0, 74);
			this._cmdMatrixControl_7.Margin = new System.Windows.Forms.Padding(0);
			this._cmdMatrixControl_7.Name = "_cmdMatrixControl_7";
			this._cmdMatrixControl_7.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this._cmdMatrixControl_7.Size = new global::System.Drawing.Size(32, 21);
			this._cmdMatrixControl_7.TabIndex = 35;
			this._cmdMatrixControl_7.TabStop = false;
			this._cmdMatrixControl_7.Text = "7";
			this._cmdMatrixControl_7.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdMatrixControl_7.UseVisualStyleBackColor = false;
			this._cmdMatrixControl_7.Click += new global::System.EventHandler(this.cmdMatrixControl_Click);
			//
			// _cmdMatrixControl_6
			//
			this._cmdMatrixControl_6.AutoSize = true;
			this._cmdMatrixControl_6.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._cmdMatrixControl_6.BackColor = global::System.Drawing.SystemColors.Control;
			this._cmdMatrixControl_6.Cursor = global::System.Windows.Forms.Cursors.Default;
			this._cmdMatrixControl_6.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this._cmdMatrixControl_6.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this._cmdMatrixControl_6.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this._cmdMatrixControl_6.Location = new global::System.Drawing.Point(65, 53);
			this._cmdMatrixControl_6.Margin = new System.Windows.Forms.Padding(0);
			this._cmdMatrixControl_6.Name = "_cmdMatrixControl_6";
			this._cmdMatrixControl_6.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this._cmdMatrixControl_6.Size = new global::System.Drawing.Size(34, 21);
			this._cmdMatrixControl_6.TabIndex = 34;
			this._cmdMatrixControl_6.TabStop = false;
			this._cmdMatrixControl_6.Text = "6";
			this._cmdMatrixControl_6.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			this._cmdMatrixControl_6.UseVisualStyleBackColor = false;
			this._cmdMatrixControl_6.Click += new global::System.EventHandler(this.cmdMatrixControl_Click);
			//
			// lblMatrixCam
			//
			this.lblMatrixCam.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
			this.lblMatrixCam.AutoSize = true;
			this.lblMatrixCam.BackColor = global::System.Drawing.SystemColors.Control;
			this.lblMatrixCam.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.lblMatrixCam.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			this.lblMatrixCam.ForeColor = global::System.Drawing.SystemColors.ControlText;
			this.lblMatrixCam.Location = new global::System.Drawing.Point(138, 7);
			this.lblMatrixCam.Name = "lblMatrixCam";
			this.lblMatrixCam.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.lblMatrixCam.Size = new global::System.Drawing.Size(77, 13);
			this.lblMatrixCam.TabIndex = 41;
			this.lblMatrixCam.Text = "Matrix Camera";
			this.lblMatrixCam.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
			//
			// tableLayoutMain
			//
			this.tableLayoutMain.AutoSize = true;
			this.tableLayoutMain.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutMain.ColumnCount = 1;
			this.tableLayoutMain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutMain.Controls.Add(this.fraAdvancedControls, 0, 2);
			this.tableLayoutMain.Controls.Add(this.flowLayoutTop, 0, 0);
			this.tableLayoutMain.Controls.Add(this.fraControls, 0, 1);
			this.tableLayoutMain.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutMain.Location = new global::System.Drawing.Point(0, 0);
			this.tableLayoutMain.Name = "tableLayoutMain";
			this.tableLayoutMain.RowCount = 3;
			this.tableLayoutMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutMain.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			this.tableLayoutMain.Size = new global::System.Drawing.Size(425, 690);
			this.tableLayoutMain.TabIndex = 42;
			//
			// flowLayoutTop
			//
			this.flowLayoutTop.AutoSize = true;
			this.flowLayoutTop.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutTop.Controls.Add(this.cboCamera);
			this.flowLayoutTop.Controls.Add(this.cmdMore);
			this.flowLayoutTop.Controls.Add(this.lblMatrixCam);
			this.flowLayoutTop.Controls.Add(this.cboMatrixCam);
			this.flowLayoutTop.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutTop.Location = new global::System.Drawing.Point(3, 3);
			this.flowLayoutTop.Name = "flowLayoutTop";
			this.flowLayoutTop.Size = new global::System.Drawing.Size(419, 27);
			this.flowLayoutTop.TabIndex = 43;
			this.flowLayoutTop.WrapContents = false;
			this.flowLayoutTop.Paint += new global::System.Windows.Forms.PaintEventHandler(this.flowLayoutTop_Paint);
			//
			// CameraControlUI
			//
			this.AutoSize = true;
			this.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutMain);
			this.Font = new global::System.Drawing.Font("Tahoma", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (Byte)0);
			this.Name = "CameraControlUI";
			this.Size = new global::System.Drawing.Size(425, 690);
			this.fraControls.ResumeLayout(false);
			this.fraControls.PerformLayout();
			this.tableLayoutPTZ.ResumeLayout(false);
			this.tableLayoutPTZ.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.tableLayoutZF.ResumeLayout(false);
			this.tableLayoutZF.PerformLayout();
			this.sldFocus.EndInit();
			this.sldZoom.EndInit();
			this.sldIris.EndInit();
			this.fraAdvancedControls.ResumeLayout(false);
			this.fraAdvancedControls.PerformLayout();
			this.tableLayoutAdvanced.ResumeLayout(false);
			this.tableLayoutAdvanced.PerformLayout();
			this.tableLayoutAdvancedMiddle.ResumeLayout(false);
			this.tableLayoutAdvancedMiddle.PerformLayout();
			this.fraEnhancements.ResumeLayout(false);
			this.fraEnhancements.PerformLayout();
			this.tableLayoutEnhancements.ResumeLayout(false);
			this.tableLayoutEnhancements.PerformLayout();
			this.fraMenu.ResumeLayout(false);
			this.fraMenu.PerformLayout();
			this.tableMenu.ResumeLayout(false);
			this.fraAux.ResumeLayout(false);
			this.fraAux.PerformLayout();
			this.flowLayoutAux.ResumeLayout(false);
			this.flowLayoutAux.PerformLayout();
			this.tableLayoutAdvancedLeft.ResumeLayout(false);
			this.tableLayoutAdvancedLeft.PerformLayout();
			this.fraPatterns.ResumeLayout(false);
			this.fraPatterns.PerformLayout();
			this.tableLayoutPatterns.ResumeLayout(false);
			this.tableLayoutPatterns.PerformLayout();
			this.fraTours.ResumeLayout(false);
			this.fraTours.PerformLayout();
			this.tableLayoutTours.ResumeLayout(false);
			this.tableLayoutTours.PerformLayout();
			this.fraPresets.ResumeLayout(false);
			this.fraPresets.PerformLayout();
			this.tableLayoutPresets.ResumeLayout(false);
			this.tableLayoutPresets.PerformLayout();
			this.tableQuickPreset.ResumeLayout(false);
			this.tableQuickPreset.PerformLayout();
			this.tableLayoutAdvancedRight.ResumeLayout(false);
			this.tableLayoutAdvancedRight.PerformLayout();
			this.fraKeypad.ResumeLayout(false);
			this.fraKeypad.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutMain.ResumeLayout(false);
			this.tableLayoutMain.PerformLayout();
			this.flowLayoutTop.ResumeLayout(false);
			this.flowLayoutTop.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
