/*
 * Edits the on-screen display settings for POS text. LoadSettings reads every value through
 * COSDConfig into the controls and the private fields, and the column list and width box keep a
 * per-column width array in step. The font and colour dialogs change only fields. CmdOK_Click
 * writes everything back through COSDConfig and the registry, then pushes the same values to the
 * live provider, the virtual switch and each running playback. Cancel has no handler and only
 * closes, so edits are stored only on OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using VIGILClient.Playback;
using Vigil.Core;
using Vigil.Localization;

namespace VIGILClient.VIGILCom.VigilCommon
{
    /// <summary>
    /// The POS on-screen display settings (toolbar OSD button): which columns show and how wide,
    /// the column headers, lines, dwell time, font, colours and offsets. OK stores them under
    /// COSDConfig.OSDSettingsKey and applies them to the open live views, playbacks and virtual
    /// switch monitors.
    /// </summary>
    internal class frmOSDConfig : Vigil.Gui.Forms.FormVigilBase
    {
        /// <summary>
        /// One width per EnumOSDColumns value; entry i belongs to column (EnumOSDColumns)i, and
        /// edits stay here until OK writes them.
        /// </summary>
        private readonly int[] _widths = new int[Enum.GetValues(typeof(COSDConfig.EnumOSDColumns)).Length];
        private Font _font;
        /// <summary>
        /// Colours are kept as OLE colour integers, the form ColorTranslator.ToOle gives and the
        /// settings store.
        /// </summary>
        private int _fontColor;
        private int _backColor;

        private CheckedListBox clbColumns;
        private Label lblWidth;
        private NumericUpDown udWidth;
        private CheckBox chkHeaders;
        private Label lblLines;
        private NumericUpDown udLines;
        private Label lblDwell;
        private NumericUpDown udDwell;
        private Label lblOffsets;
        private NumericUpDown udXOffset;
        private NumericUpDown udYOffset;
        private Button cmdFont;
        private Button cmdFontColor;
        private Button cmdBackColor;
        private Button cmdOK;
        private Button cmdCancel;

        public frmOSDConfig()
        {
            InitializeComponent();
            LoadSettings();
            InitializeVigilForm(false, 120);
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString("IDS_CONFIGUREOSD", true);
            lblWidth.Text = Languages.GetLanString("IDS_WIDTH");
            chkHeaders.Text = Languages.GetLanString("IDS_SHOW_COLUMN_HEADERS");
            lblLines.Text = Languages.GetLanString("IDS_LINES");
            lblDwell.Text = Languages.GetLanString("IDS_DWELL");
            lblOffsets.Text = Languages.GetLanString("IDS_OFFSET");
            cmdFont.Text = Languages.GetLanString("IDS_FONT");
            cmdFontColor.Text = Languages.GetLanString("IDS_COLOR");
            cmdBackColor.Text = Languages.GetLanString("IDS_BACKGROUND");
            cmdOK.Text = Languages.GetLanString("IDS_OK");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        /// <summary>
        /// Runs after InitializeComponent, so the controls and their ranges exist. Each stored
        /// number is clamped to its up-down's range, since assigning an out-of-range Value to a
        /// NumericUpDown throws.
        /// </summary>
        private void LoadSettings()
        {
            string[] names = COSDConfig.OSDGetColumnNames();
            bool[] visible = COSDConfig.OSDGetColumnsVisible();
            for (int i = 0; i < _widths.Length; i++)
            {
                // Row i of the list takes name i and visibility i, so list rows and _widths share
                // indexes.
                clbColumns.Items.Add(names[i], visible[i]);
                _widths[i] = COSDConfig.OSDGetColumnWidth((COSDConfig.EnumOSDColumns)i);
            }
            chkHeaders.Checked = COSDConfig.OSDGetShowColumnHeaders();
            udLines.Value = Clamp(udLines, COSDConfig.GetOSDSetting(COSDConfig.REG_KEY_OSD_NUM_LINES, COSDConfig.DEFAULT_OSD_NUM_LINES));
            // Dwell is stored in milliseconds and shown in seconds: 5000 shows as 5, and integer
            // division drops a remainder, so 5500 also shows as 5.
            udDwell.Value = Clamp(udDwell, COSDConfig.GetOSDSetting(COSDConfig.REG_KEY_OSD_DWELL_TIME, COSDConfig.DEFAULT_OSD_DWELL_TIME) / 1000);
            udXOffset.Value = Clamp(udXOffset, COSDConfig.GetOSDSetting(COSDConfig.REG_KEY_OSD_X_OFFSET, COSDConfig.DEFAULT_OSD_X_OFFSET));
            udYOffset.Value = Clamp(udYOffset, COSDConfig.GetOSDSetting(COSDConfig.REG_KEY_OSD_Y_OFFSET, COSDConfig.DEFAULT_OSD_Y_OFFSET));
            bool bold = COSDConfig.GetOSDSetting(COSDConfig.REG_KEY_OSD_FONT_BOLD, COSDConfig.DEFAULT_OSD_FONT_BOLD) != 0;
            _font = new Font(COSDConfig.GetOSDSetting(COSDConfig.REG_KEY_OSD_FONT_NAME, COSDConfig.DEFAULT_OSD_FONT_NAME),
                COSDConfig.GetOSDSetting(COSDConfig.REG_KEY_OSD_FONT_SIZE, COSDConfig.DEFAULT_OSD_FONT_SIZE), bold ? FontStyle.Bold : FontStyle.Regular);
            _fontColor = COSDConfig.GetOSDSetting(COSDConfig.REG_KEY_OSD_FONT_COLOR, ColorTranslator.ToOle(COSDConfig.DEFAULT_OSD_FONT_COLOR));
            // Unlike the font colour default, the back colour default is kept as it is;
            // CmdColor_Click compares against the same constant.
            _backColor = COSDConfig.GetOSDSetting(COSDConfig.REG_KEY_OSD_BACK_COLOR, COSDConfig.DEFAULT_OSD_BACK_COLOR);
            // Selecting row 0 raises SelectedIndexChanged, which loads that column's width range
            // and width into udWidth.
            clbColumns.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns value limited to the control's Minimum..Maximum: with range 1..50, 80 gives 50
        /// and 0 gives 1.
        /// </summary>
        private static decimal Clamp(NumericUpDown ud, int value)
        {
            return Math.Max(ud.Minimum, Math.Min(ud.Maximum, value));
        }

        /// <summary>
        /// Each column has its own width range, so Minimum and Maximum are set before the value,
        /// and the clamp then uses the new column's bounds. With no row selected the width box is
        /// disabled.
        /// </summary>
        private void ClbColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            int column = clbColumns.SelectedIndex;
            udWidth.Enabled = column >= 0;
            if (column < 0) return;
            int min = 0, max = 0;
            COSDConfig.OSDGetColumnWidthMinMax((COSDConfig.EnumOSDColumns)column, ref min, ref max);
            udWidth.Minimum = min;
            udWidth.Maximum = max;
            udWidth.Value = Clamp(udWidth, _widths[column]);
        }

        /// <summary>
        /// Every change of the width box, including those the list handler makes, goes into the
        /// slot of the currently selected column.
        /// </summary>
        private void UdWidth_ValueChanged(object sender, EventArgs e)
        {
            if (clbColumns.SelectedIndex >= 0)
            {
                _widths[clbColumns.SelectedIndex] = (int)udWidth.Value;
            }
        }

        private void CmdFont_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current font and only OK replaces _font; effects are hidden
            // because only name, size and bold are stored.
            using (var dlg = new FontDialog { Font = _font, ShowEffects = false })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    _font = dlg.Font;
                }
            }
        }

        private void CmdColor_Click(object sender, EventArgs e)
        {
            // Both colour buttons share this handler; the sender decides which field changes.
            bool back = sender == cmdBackColor;
            int current = back ? _backColor : _fontColor;
            // A stored value equal to DEFAULT_OSD_BACK_COLOR opens the dialog on black; any other
            // value is converted from OLE. The chosen colour is saved back as OLE.
            using (var dlg = new ColorDialog { Color = current == COSDConfig.DEFAULT_OSD_BACK_COLOR ? Color.Black : ColorTranslator.FromOle(current) })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    if (back) _backColor = ColorTranslator.ToOle(dlg.Color);
                    else _fontColor = ColorTranslator.ToOle(dlg.Color);
                }
            }
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            // Visibility comes from the list's check state by row and width from _widths, both at
            // index i for column i.
            var visible = new bool[_widths.Length];
            for (int i = 0; i < _widths.Length; i++)
            {
                visible[i] = clbColumns.GetItemChecked(i);
                COSDConfig.OSDSetColumnWidth((COSDConfig.EnumOSDColumns)i, _widths[i]);
            }
            COSDConfig.OSDSetColumnsVisible(visible);
            COSDConfig.SetOneOSDSetting(COSDConfig.REG_KEY_OSD_SHOW_COLUMN_HEADERS, chkHeaders.Checked ? 1 : 0);
            // Seconds back to milliseconds: 5 in the box stores 5000.
            int dwellTime = (int)udDwell.Value * 1000;
            int numLines = (int)udLines.Value;
            // The point size is rounded to a whole number: 9.75 stores 10.
            int fontSize = (int)Math.Round(_font.SizeInPoints);
            int xOffset = (int)udXOffset.Value;
            int yOffset = (int)udYOffset.Value;
            COSDConfig.SetOneOSDSetting(COSDConfig.REG_KEY_OSD_DWELL_TIME, dwellTime);
            COSDConfig.SetOneOSDSetting(COSDConfig.REG_KEY_OSD_NUM_LINES, numLines);
            COSDConfig.SetOneOSDSetting(COSDConfig.REG_KEY_OSD_FONT_SIZE, fontSize);
            COSDConfig.SetOneOSDSetting(COSDConfig.REG_KEY_OSD_FONT_BOLD, _font.Bold ? 1 : 0);
            COSDConfig.SetOneOSDSetting(COSDConfig.REG_KEY_OSD_FONT_COLOR, _fontColor);
            COSDConfig.SetOneOSDSetting(COSDConfig.REG_KEY_OSD_BACK_COLOR, _backColor);
            COSDConfig.SetOneOSDSetting(COSDConfig.REG_KEY_OSD_X_OFFSET, xOffset);
            COSDConfig.SetOneOSDSetting(COSDConfig.REG_KEY_OSD_Y_OFFSET, yOffset);
            // The font name is a string, so it is written as a registry string value under
            // COSDConfig's OSD settings root and key.
            CRegistry.WriteRegKey(RegistryValueKind.String, COSDConfig.OSDSettingsRoot(), COSDConfig.OSDSettingsKey(), COSDConfig.REG_KEY_OSD_FONT_NAME, _font.Name);

            // Font weight as the renderer takes it: bold (700) or normal (400).
            int fontWeight = _font.Bold ? 700 : 400;
            // The same values go to every open display; ?. skips a live provider or virtual switch
            // that is absent, and null playback entries are skipped.
            LocalServices.LiveProvider?.OSDSetAllConfig(dwellTime, numLines, _font.Name, fontSize, _backColor, _fontColor, fontWeight, xOffset, yOffset);
            LocalServices.VirtualSwitchModule?.VirtualSwitch?.OSDSetAllConfig(dwellTime, numLines, _font.Name, fontSize, _backColor, _fontColor, fontWeight, xOffset, yOffset);
            foreach (CPlayback playback in RunningPlaybacksManager.AllPlaybacks)
            {
                playback?.OSDSetAllConfig(dwellTime, numLines, _font.Name, fontSize, _backColor, _fontColor, fontWeight, xOffset, yOffset);
            }
            // Setting DialogResult on the modal form closes it.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Builds a 60 by 20 up-down at (x, y) with range min..max; these ranges bound what
        /// LoadSettings and OK see, such as dwell 1..3600 seconds.
        /// </summary>
        private static NumericUpDown NewUpDown(int x, int y, int min, int max)
        {
            return new NumericUpDown { Location = new Point(x, y), Size = new Size(60, 20), Minimum = min, Maximum = max };
        }

        /// <summary>
        /// Handlers are attached here, before LoadSettings runs, so its row selection reaches
        /// ClbColumns_SelectedIndexChanged; the width box keeps 1..99 until a column sets its
        /// range.
        /// </summary>
        private void InitializeComponent()
        {
            clbColumns = new CheckedListBox { Location = new Point(12, 12), Size = new Size(160, 154), CheckOnClick = true };
            lblWidth = new Label { Location = new Point(184, 14), Size = new Size(90, 20) };
            udWidth = NewUpDown(280, 12, 1, 99);
            chkHeaders = new CheckBox { Location = new Point(184, 40), Size = new Size(160, 20) };
            lblLines = new Label { Location = new Point(184, 68), Size = new Size(90, 20) };
            udLines = NewUpDown(280, 66, 1, 50);
            lblDwell = new Label { Location = new Point(184, 94), Size = new Size(90, 20) };
            udDwell = NewUpDown(280, 92, 1, 3600);
            lblOffsets = new Label { Location = new Point(184, 120), Size = new Size(90, 20) };
            udXOffset = NewUpDown(280, 118, -2000, 2000);
            udYOffset = NewUpDown(280, 144, -2000, 2000);
            cmdFont = new Button { Location = new Point(12, 178), Size = new Size(100, 23) };
            cmdFontColor = new Button { Location = new Point(118, 178), Size = new Size(100, 23) };
            cmdBackColor = new Button { Location = new Point(224, 178), Size = new Size(116, 23) };
            cmdOK = new Button { Location = new Point(184, 214), Size = new Size(75, 23) };
            cmdCancel = new Button { Location = new Point(265, 214), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            SuspendLayout();
            clbColumns.SelectedIndexChanged += ClbColumns_SelectedIndexChanged;
            udWidth.ValueChanged += UdWidth_ValueChanged;
            cmdFont.Click += CmdFont_Click;
            cmdFontColor.Click += CmdColor_Click;
            cmdBackColor.Click += CmdColor_Click;
            cmdOK.Click += CmdOK_Click;
            Controls.AddRange(new Control[] { clbColumns, lblWidth, udWidth, chkHeaders, lblLines, udLines, lblDwell, udDwell,
                lblOffsets, udXOffset, udYOffset, cmdFont, cmdFontColor, cmdBackColor, cmdOK, cmdCancel });
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            ClientSize = new Size(352, 249);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmOSDConfig";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
