/*
 * Reports edits in one joystick button row to the form that owns it. When either action combo gets
 * a new selection, ActionChanged carries the chosen action type and the value combo from the same
 * half of the row (down or up), so the handler can refill that combo. A change in either value
 * combo raises ParamChanged with no data. The four combos are public, so the owner fills and reads
 * them directly; the row itself only wires their SelectedIndexChanged events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Localization;

namespace BriraZo.NET
{
    /// <summary>
    /// Carries the action just chosen in a ButtonSetting row and the value combo that belongs to it.
    /// </summary>
    public class SettingArgs : EventArgs
    {
        public SettingArgs(CUIAction.EnumUIActionType actionType, ComboBox paramCombo)
        {
            ActionType = actionType;
            ParamCombo = paramCombo;
        }

        public CUIAction.EnumUIActionType ActionType { get; }

        public ComboBox ParamCombo { get; }
    }

    /// <summary>
    /// One row of the joystick customization form: the action and value chosen for a button's
    /// press (down) and release (up), with a separator line below.
    /// </summary>
    public class ButtonSetting : UserControl
    {
        /// <summary>
        /// Backs Index. Setting the field directly would leave the number label unchanged.
        /// </summary>
        private int m_nIndex;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblButton;
        private Label lblDown;
        private Label lblUp;
        private Label lblSeperator;
        public ComboBox cboDownAction;
        public ComboBox cboDownValue;
        public ComboBox cboUpAction;
        public ComboBox cboUpValue;

        public event EventHandler<SettingArgs> ActionChanged;
        public event EventHandler ParamChanged;

        public ButtonSetting()
        {
            InitializeComponent();
            // This must run after InitializeComponent, which creates the labels; it replaces the
            // designer texts "Down" and "Up".
            lblDown.Text = Languages.GetLanString("IDS_DOWN", false);
            lblUp.Text = Languages.GetLanString("IDS_UP", false);
        }

        /// <summary>
        /// The button number, shown at the start of the row.
        /// </summary>
        public int Index
        {
            get => m_nIndex;
            set
            {
                m_nIndex = value;
                lblButton.Text = value.ToString();
            }
        }

        public void HideSeperator()
        {
            lblSeperator.Visible = false;
        }

        private void cboDownAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            RaiseActionChanged(cboDownAction, cboDownValue);
        }

        private void cboUpAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            RaiseActionChanged(cboUpAction, cboUpValue);
        }

        /// <summary>
        /// The type pattern also rejects items of any other type. Only
        /// ListComboBoxItemData&lt;string, CUIAction.EnumUIActionType&gt; items raise
        /// ActionChanged.
        /// </summary>
        private void RaiseActionChanged(ComboBox cboAction, ComboBox cboValue)
        {
            // Clearing the list also changes the selection; with nothing selected there is no action.
            if (cboAction.SelectedItem is ListComboBoxItemData<string, CUIAction.EnumUIActionType> item)
            {
                ActionChanged?.Invoke(this, new SettingArgs(item.Data, cboValue));
            }
        }

        /// <summary>
        /// Both value combos share this handler, so a receiver cannot tell from the event which
        /// combo changed.
        /// </summary>
        private void cboValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            ParamChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The separator in row 2 spans all four columns; HideSeperator hides it.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            lblButton = new Label();
            lblDown = new Label();
            lblUp = new Label();
            lblSeperator = new Label();
            cboDownAction = new ComboBox();
            cboDownValue = new ComboBox();
            cboUpAction = new ComboBox();
            cboUpValue = new ComboBox();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            tableLayoutPanel1.Controls.Add(lblButton, 0, 0);
            tableLayoutPanel1.Controls.Add(lblDown, 1, 0);
            tableLayoutPanel1.Controls.Add(cboDownAction, 2, 0);
            tableLayoutPanel1.Controls.Add(cboDownValue, 3, 0);
            tableLayoutPanel1.Controls.Add(lblUp, 1, 1);
            tableLayoutPanel1.Controls.Add(cboUpAction, 2, 1);
            tableLayoutPanel1.Controls.Add(cboUpValue, 3, 1);
            tableLayoutPanel1.Controls.Add(lblSeperator, 0, 2);
            tableLayoutPanel1.SetColumnSpan(lblSeperator, 4);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            // 
            // lblButton
            // 
            lblButton.Anchor = AnchorStyles.Left;
            lblButton.AutoSize = true;
            lblButton.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblButton.Name = "lblButton";
            // 
            // lblDown
            // 
            lblDown.Anchor = AnchorStyles.Left;
            lblDown.AutoSize = true;
            lblDown.Name = "lblDown";
            lblDown.Text = "Down";
            // 
            // lblUp
            // 
            lblUp.Anchor = AnchorStyles.Left;
            lblUp.AutoSize = true;
            lblUp.Name = "lblUp";
            lblUp.Text = "Up";
            // 
            // cboDownAction
            // 
            cboDownAction.Dock = DockStyle.Fill;
            cboDownAction.DropDownStyle = ComboBoxStyle.DropDownList;
            cboDownAction.Name = "cboDownAction";
            cboDownAction.SelectedIndexChanged += cboDownAction_SelectedIndexChanged;
            // 
            // cboDownValue
            // 
            cboDownValue.Dock = DockStyle.Fill;
            cboDownValue.DropDownStyle = ComboBoxStyle.DropDownList;
            cboDownValue.Name = "cboDownValue";
            cboDownValue.SelectedIndexChanged += cboValue_SelectedIndexChanged;
            // 
            // cboUpAction
            // 
            cboUpAction.Dock = DockStyle.Fill;
            cboUpAction.DropDownStyle = ComboBoxStyle.DropDownList;
            cboUpAction.Name = "cboUpAction";
            cboUpAction.SelectedIndexChanged += cboUpAction_SelectedIndexChanged;
            // 
            // cboUpValue
            // 
            cboUpValue.Dock = DockStyle.Fill;
            cboUpValue.DropDownStyle = ComboBoxStyle.DropDownList;
            cboUpValue.Name = "cboUpValue";
            cboUpValue.SelectedIndexChanged += cboValue_SelectedIndexChanged;
            // 
            // lblSeperator
            // 
            lblSeperator.BorderStyle = BorderStyle.Fixed3D;
            lblSeperator.Dock = DockStyle.Fill;
            lblSeperator.Height = 2;
            lblSeperator.Name = "lblSeperator";
            // 
            // ButtonSetting
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel1);
            Name = "ButtonSetting";
            Size = new Size(376, 64);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
