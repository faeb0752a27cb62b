/*
 * Maps joystick buttons to UI actions stored in the registry, and provides a modal dialog for
 * choosing a tour preset and a dwell time. CUIAction keeps its action as an enum but reads and
 * writes it by name, through a name table indexed by enum value. Load and Save use Key as the
 * prefix of two registry value names, and the button's direction and index are also parsed out of
 * Key. frmAddTourPreset is filled and shown modally by Display, which reports whether the user
 * confirmed; the caller then reads cboPreset and udDwell directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Vigil.Core;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.Utils;

namespace BriraZo.NET
{
    public class CUIAction
    {
        public enum EnumUIActionType
        {
            eNoAction = 0,
            eChangeCamera,
            eToggleCollapsed,
            eZoom,
            eFocus,
            eIris,
            eGotoPreset,
            eSavePreset,
            eRunPattern,
            eRecordPattern,
            eMenuShow,
            eMenuHide,
            eMenuUp,
            eMenuDown,
            eMenuLeft,
            eMenuRight,
            eMenuSelect,
            eStop, //aka StopPTZIF
            eToggleTour,
            eChangeMonitor,
            eLastAction
        }

        public enum EnumButtonEventType
        {
            eButtonDown = 0,
            eButtonUp
        }

        /// <summary>
        /// Indexed by EnumUIActionType value. Slot 0 (eNoAction) is never filled and stays null, so
        /// eNoAction has a null name. The length is eLastAction, so eLastAction itself has no slot.
        /// </summary>
        private readonly string[] m_aActionNames = new string[(int)EnumUIActionType.eLastAction];

        private EnumUIActionType m_eAction;

        private string m_sParam = string.Empty;

        private string m_sKey = string.Empty;

        public CUIAction()
        {
            //leave off the first one, this is NoAction
            m_aActionNames[(int)EnumUIActionType.eChangeCamera] = "ChangeCamera";
            m_aActionNames[(int)EnumUIActionType.eToggleCollapsed] = "ToggleCollapsed";
            m_aActionNames[(int)EnumUIActionType.eZoom] = "Zoom";
            m_aActionNames[(int)EnumUIActionType.eFocus] = "Focus";
            m_aActionNames[(int)EnumUIActionType.eIris] = "Iris";
            m_aActionNames[(int)EnumUIActionType.eGotoPreset] = "GotoPreset";
            m_aActionNames[(int)EnumUIActionType.eSavePreset] = "SavePreset";
            m_aActionNames[(int)EnumUIActionType.eRunPattern] = "RunPattern";
            m_aActionNames[(int)EnumUIActionType.eRecordPattern] = "RecordPattern";
            m_aActionNames[(int)EnumUIActionType.eMenuShow] = "MenuShow";
            m_aActionNames[(int)EnumUIActionType.eMenuHide] = "MenuHide";
            m_aActionNames[(int)EnumUIActionType.eMenuUp] = "MenuUp";
            m_aActionNames[(int)EnumUIActionType.eMenuDown] = "MenuDown";
            m_aActionNames[(int)EnumUIActionType.eMenuLeft] = "MenuLeft";
            m_aActionNames[(int)EnumUIActionType.eMenuRight] = "MenuRight";
            m_aActionNames[(int)EnumUIActionType.eMenuSelect] = "MenuSelect";
            m_aActionNames[(int)EnumUIActionType.eStop] = "StopPTZIF";
            m_aActionNames[(int)EnumUIActionType.eToggleTour] = "ToggleTour";
            m_aActionNames[(int)EnumUIActionType.eChangeMonitor] = "ChangeMonitor";
        }

        public EnumUIActionType Action
        {
            get { return m_eAction; }
            set { m_eAction = value; }
        }

        public string ActionName
        {
            get
            {
                // For eNoAction this returns null from the empty slot, not the empty string; the
                // empty string comes back only for an out-of-range value such as eLastAction.
                return ((int)Action >= 0 && (int)Action < (int)EnumUIActionType.eLastAction) ? m_aActionNames[(int)Action] : "";
            }

            set
            {
                // Linear search from eNoAction upward. An unknown name, including the empty
                // string, finds no match and falls through to eNoAction below. A null value
                // matches the empty slot 0, which is also eNoAction.
                int i = (int)EnumUIActionType.eNoAction;
                bool bFound = false;
                while (i < (int)EnumUIActionType.eLastAction && !bFound)
                {
                    if (m_aActionNames[i] == value)
                    {
                        bFound = true;
                        m_eAction = (EnumUIActionType)i;
                    }
                    else
                    {
                        i++;
                    }
                }

                if (!bFound)
                {
                    m_eAction = EnumUIActionType.eNoAction;
                }
            }
        }

        public EnumButtonEventType ButtonEventType
        {
            get
            {
                // Any occurrence of "Up", in any letter case, marks a release; every other key,
                // including an empty one, counts as a press.
                if (Key.IndexOf("Up", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    return EnumButtonEventType.eButtonUp;
                }

                return EnumButtonEventType.eButtonDown;
            }
        }

        public int ButtonIndex
        {
            get
            {
                // Takes the text after the first underscore, so "Button_7" gives 7, with 0 as the
                // default. With no underscore, IndexOf returns -1, the start index becomes 0, and
                // the whole key is parsed.
                return NoneExceptionConvert.ToInt32WithDefault(Key.Substring(Key.IndexOf('_') + 1), 0);
            }
        }

        public string Param
        {
            get { return m_sParam; }
            set { m_sParam = value; }
        }

        public string Key
        {
            get { return m_sKey; }
            set { m_sKey = value; }
        }

        /// <summary>
        /// Reads the Action and Param values for Key from the current user's hive, and falls back
        /// to the local machine hive when the user-level name did not resolve. A non-empty sKey
        /// replaces Key first; if Key is still empty, nothing is read.
        /// </summary>
        public void Load(string sKey = "")
        {
            if (sKey != "")
            {
                Key = sKey;
            }

            if (Key != "")
            {
                ActionName = CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil DVR\JoystickCustomization", Key + "Action");
                Param = CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil DVR\JoystickCustomization", Key + "Param");
                // ActionName is read back through the getter, so this is true both when the value
                // is absent and when it names no known action. Both cases map to eNoAction, whose
                // name is null. The user-level Param is then replaced as well.
                if (string.IsNullOrEmpty(ActionName))
                {
                    ActionName = CRegistry.ReadRegKey(Registry.LocalMachine,
                        @"Software\ZENLELIX Tech\Vigil DVR\JoystickCustomization", Key + "Action");
                    Param = CRegistry.ReadRegKey(Registry.LocalMachine,
                        @"Software\ZENLELIX Tech\Vigil DVR\JoystickCustomization", Key + "Param");
                
                }
            }

        }

        /// <summary>
        /// Writes only to the current user's hive, under the same value names Load reads, so a
        /// saved mapping takes precedence over the machine-wide one on the next Load.
        /// </summary>
        public void Save(string sKey = "")
        {
            if (sKey != "")
            {
                Key = sKey;
            }

            if (Key != "")
            {
                CRegistry.WriteRegKey(RegistryValueKind.ExpandString, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil DVR\JoystickCustomization", Key + "Action", ActionName);
                CRegistry.WriteRegKey(RegistryValueKind.ExpandString, Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil DVR\JoystickCustomization", Key + "Param", Param);
            }
        }

        public CUIAction Clone()
        {
            // Setting ActionName after Action derives the same enum value again from its name, so
            // the clone's action matches either way.
            CUIAction cuiAction = new CUIAction
            {
                Action = Action,
                ActionName = ActionName,
                Param = Param,
                Key = Key
            };

            return cuiAction;
        }
    }

    public class frmAddTourPreset : FormVigilBase
    {
        /// <summary>
        /// Set only by the Add button. Both buttons carry DialogResult.Cancel, so this flag, not
        /// the dialog result, tells Display whether the user confirmed.
        /// </summary>
        private bool ok;
        private System.ComponentModel.IContainer components;
        private Button btnCancel;
        private Button btnAdd;
        private GroupBox groupBox1;
        private Label lblDwellTime;
        private Label lblPreset;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;
        public Vigil.Gui.Ctrl.VigilComboBox cboPreset;
        public Vigil.Gui.Ctrl.VigilNumericUpDown udDwell;

        public frmAddTourPreset()
        {
            InitializeComponent();
            LoadResourceString();

			// Items are boxed ints from 1 to 64; Display matches them by their string form.
			for (int i = 1; i <= 64; i++)
			{
				cboPreset.Items.Add(i);
			}

            InitializeVigilForm();
		}

		/// <summary>
		/// Load Resource String
		/// </summary>
		private void LoadResourceString()
		{
			lblPreset.Text = Languages.GetLanString("IDS_CCPRESET") + @":";
			lblDwellTime.Text = Languages.GetLanString("IDS_DWELLTIME") + @":";
			btnCancel.Text	  = Languages.GetLanString("IDS_CANCEL");
		}

		/// <summary>
		/// Preselects strPreset when it equals an item's string form; otherwise the previous
		/// selection stays. strDwell is an int despite its prefix, and bEdit only changes the
		/// confirm button's caption. Blocks until the dialog closes and returns true only if Add
		/// was clicked.
		/// </summary>
		public bool Display(bool bEdit = false, string strPreset = "1", int strDwell = 1)
		{
            // Reset on every call, so a reused form does not report an earlier confirmation.
            ok = false;
            for (int i = 0; i < cboPreset.Items.Count; i++)
            {
                if (cboPreset.Items[i].ToString() == strPreset)
                {
                    cboPreset.SelectedIndex = i;
                }
            }
			udDwell.Value = strDwell;
			btnAdd.Text = Languages.GetLanString(bEdit ? "IDS_OK" : "IDS_ADD");

			ShowDialog();

			return ok;
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
		    ok = true;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void LoadResourceIcons()
		{
			Icon = VigilThemeManager.LoadResourceIcon(Icon, "ptz_ico");
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAddTourPreset));
            btnCancel = new Button();
            btnAdd = new Button();
            groupBox1 = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            udDwell = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            lblPreset = new Label();
            cboPreset = new Vigil.Gui.Ctrl.VigilComboBox();
            lblDwellTime = new Label();
            tableLayoutPanel2 = new TableLayoutPanel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            groupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)udDwell).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Right;
            btnCancel.AutoSize = true;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(259, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 0;
            btnCancel.Text = "_Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnAdd
            // 
            btnAdd.Anchor = AnchorStyles.Right;
            btnAdd.AutoSize = true;
            btnAdd.DialogResult = DialogResult.Cancel;
            btnAdd.Location = new Point(178, 3);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(75, 23);
            btnAdd.TabIndex = 5;
            btnAdd.Text = "_Add";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += btnAdd_Click;
            // 
            // groupBox1
            // 
            groupBox1.AutoSize = true;
            groupBox1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            groupBox1.Controls.Add(tableLayoutPanel1);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(331, 74);
            groupBox1.TabIndex = 6;
            groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(udDwell, 1, 1);
            tableLayoutPanel1.Controls.Add(lblPreset, 0, 0);
            tableLayoutPanel1.Controls.Add(cboPreset, 1, 0);
            tableLayoutPanel1.Controls.Add(lblDwellTime, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 17);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(325, 54);
            tableLayoutPanel1.TabIndex = 7;
            // 
            // udDwell
            // 
            udDwell.BackColor = SystemColors.Window;
            udDwell.Dock = DockStyle.Fill;
            udDwell.ForeColor = SystemColors.WindowText;
            udDwell.Location = new Point(72, 30);
            udDwell.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            udDwell.Name = "udDwell";
            udDwell.Size = new Size(250, 21);
            udDwell.TabIndex = 8;
            // 
            // lblPreset
            // 
            lblPreset.Anchor = AnchorStyles.Left;
            lblPreset.AutoSize = true;
            lblPreset.Location = new Point(3, 7);
            lblPreset.Name = "lblPreset";
            lblPreset.Size = new Size(44, 13);
            lblPreset.TabIndex = 5;
            lblPreset.Text = "_Preset";
            // 
            // cboPreset
            // 
            cboPreset.BackColor = SystemColors.Window;
            cboPreset.Dock = DockStyle.Fill;
            cboPreset.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPreset.ForeColor = SystemColors.WindowText;
            cboPreset.FormattingEnabled = true;
            cboPreset.Location = new Point(72, 3);
            cboPreset.Name = "cboPreset";
            cboPreset.Size = new Size(250, 21);
            cboPreset.TabIndex = 7;
            // 
            // lblDwellTime
            // 
            lblDwellTime.Anchor = AnchorStyles.Left;
            lblDwellTime.AutoSize = true;
            lblDwellTime.Location = new Point(3, 34);
            lblDwellTime.Name = "lblDwellTime";
            lblDwellTime.Size = new Size(63, 13);
            lblDwellTime.TabIndex = 6;
            lblDwellTime.Text = "_Dwell Time";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(flowLayoutPanel1, 0, 1);
            tableLayoutPanel2.Controls.Add(groupBox1, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(4, 4);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(337, 150);
            tableLayoutPanel2.TabIndex = 7;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanel1.Controls.Add(btnCancel);
            flowLayoutPanel1.Controls.Add(btnAdd);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            flowLayoutPanel1.Location = new Point(0, 80);
            flowLayoutPanel1.Margin = new Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(337, 70);
            flowLayoutPanel1.TabIndex = 8;
            flowLayoutPanel1.WrapContents = false;
            // 
            // frmAddTourPreset
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            CancelButton = btnCancel;
            ClientSize = new Size(345, 158);
            Controls.Add(tableLayoutPanel2);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmAddTourPreset";
            Padding = new Padding(4);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "_Add Tour Preset";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)udDwell).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
