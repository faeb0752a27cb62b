/*
 * Reads and writes the on-screen-display settings kept in the current user's registry, and uses
 * them to turn point-of-sale records and Garbenia access events into fixed-width text lines for a
 * live or playback feed overlay. Each column has a default width, an allowed range and a registry
 * value, and a bit mask records which columns are visible, with bit i standing for enum member i.
 * The record builders read visibility and widths on every call. They pad or cut each visible
 * field, join the fields with single blanks, set the matching header as the feed's fixed caption,
 * then add the line with its timestamp. POS and Garbenia settings live under two different keys,
 * so values with the same name do not affect each other.
 */
using ATLCANNEDFEEDCLIENTLib;
using ATLLIVEFEEDCLIENTLib;
using ATLPARSERLib;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VIGILClient.Garbenia.API;
using Vigil.Core;
using Vigil.General;
using Vigil.Localization;
using Vigil.Utils;

namespace VIGILClient.VIGILCom.VigilCommon
{
	public static class COSDConfig
	{
        public const int DEFAULT_OSD_BACK_COLOR = -0x1;

        /// <summary>
        /// 15 is binary 1111, so by default bits 0 to 3 are set and Quantity, Item, Amount and Code
        /// are the visible POS columns.
        /// </summary>
        public const int DEFAULT_OSD_COLUMN_MASK = 15;
        /// <summary>
        /// Default widths in characters, one per EnumOSDColumns member; each lies inside the range
        /// OSDGetColumnWidthMinMax gives for its column, and Timestamp's 22 is that column's
        /// maximum.
        /// </summary>
        public const int DEFAULT_OSD_COLUMN_WIDTH_QUANTITY = 4;
        public const int DEFAULT_OSD_COLUMN_WIDTH_ITEM = 25;
        public const int DEFAULT_OSD_COLUMN_WIDTH_AMOUNT = 9;
        public const int DEFAULT_OSD_COLUMN_WIDTH_CODE = 4;
        public const int DEFAULT_OSD_COLUMN_WIDTH_REGISTER = 3;
        public const int DEFAULT_OSD_COLUMN_WIDTH_CASHIER = 4;
        public const int DEFAULT_OSD_COLUMN_WIDTH_RECEIPT = 7;
        public const int DEFAULT_OSD_COLUMN_WIDTH_TIMESTAMP = 22;
        public const int DEFAULT_OSD_COLUMN_WIDTH_IDX = 10;
        public const int DEFAULT_OSD_COLUMN_WIDTH_TERMINAL = 10;
        public const int DEFAULT_OSD_DWELL_TIME = 5 * 60 * 1000;
        public static readonly Color DEFAULT_OSD_FONT_COLOR = Color.White;
        public const int DEFAULT_OSD_FONT_BOLD = 1;
        public const string DEFAULT_OSD_FONT_NAME = "Courier New";
        public const int DEFAULT_OSD_FONT_SIZE = 8;
        public const int DEFAULT_OSD_NUM_LINES = 8;
        public const int DEFAULT_OSD_X_OFFSET = 0;
        public const int DEFAULT_OSD_Y_OFFSET = 0;

        /// <summary>
        /// Value names under the key from OSDSettingsKey; OSDGetColumnWidth reads the width names
        /// and OSDSetColumnWidth writes them, so renaming one makes the code read a new value and
        /// ignore what users have already stored.
        /// </summary>
        public const string REG_KEY_OSD_BACK_COLOR = "BackColor";
        public const string REG_KEY_OSD_COLUMN_MASK = "ColumnMask";
        public const string REG_KEY_OSD_COLUMN_WIDTH_ITEM_AMOUNT = "ColumnWidthAmount";
        public const string REG_KEY_OSD_COLUMN_WIDTH_ITEM_CASHIER = "ColumnWidthCashier";
        public const string REG_KEY_OSD_COLUMN_WIDTH_ITEM_CODE = "ColumnWidthCode";
        public const string REG_KEY_OSD_COLUMN_WIDTH_ITEM_IDX = "ColumnWidthIdx";
        public const string REG_KEY_OSD_COLUMN_WIDTH_ITEM_ITEM = "ColumnWidthItem";
        public const string REG_KEY_OSD_COLUMN_WIDTH_ITEM_QUANTITY = "ColumnWidthQuantity";
        public const string REG_KEY_OSD_COLUMN_WIDTH_ITEM_RECEIPT = "ColumnWidthReceipt";
        public const string REG_KEY_OSD_COLUMN_WIDTH_ITEM_REGISTER = "ColumnWidthRegister";
        public const string REG_KEY_OSD_COLUMN_WIDTH_ITEM_TERMINAL = "ColumnWidthTerminal";
        public const string REG_KEY_OSD_COLUMN_WIDTH_ITEM_TIMESTAMP = "ColumnWidthTimstamp";
        public const string REG_KEY_OSD_DWELL_TIME = "DwellTime";
        public const string REG_KEY_OSD_FONT_BOLD = "FontBold";
        public const string REG_KEY_OSD_FONT_COLOR = "FontColor";
        public const string REG_KEY_OSD_FONT_NAME = "FontName";
        public const string REG_KEY_OSD_FONT_SIZE = "FontSize";
        public const string REG_KEY_OSD_NUM_LINES = "NumLines";
        public const string REG_KEY_OSD_X_OFFSET = "XOffset";
        public const string REG_KEY_OSD_Y_OFFSET = "YOffset";
        public const string REG_KEY_OSD_SHOW_COLUMN_HEADERS = "ShowColumnHeaders";
        /// <summary>
        /// Kept as the integer 1 and passed to the read as the text "1", which
        /// OSDGetShowColumnHeaders parses to true.
        /// </summary>
        internal const int DEFAULT_OSD_SHOW_COLUMN_HEADERS = 1;
        /// <summary>
        /// Must equal the number of EnumOSDColumns members: it sizes the array from
        /// OSDGetColumnsVisible, and OSDAddRecords and OSDGetColumnHeader index that array at 0 to
        /// 9.
        /// </summary>
        private const int MAX_POS_COLUMNS = 10;
        /// <summary>
        /// Must equal the number of EnumOSDColumnsGarbenia members.
        /// </summary>
        private const int MAX_GARBENIA_COLUMNS = 3;
        /// <summary>
        /// Pads fields to their width; ONE_BLANK_STRING is the separator appended after every
        /// column.
        /// </summary>
        private const char ONE_BLANK = ' ';
        private const string ONE_BLANK_STRING = " ";

        /// <summary>
        /// Member values are also bit positions in the column mask and indexes into the visibility
        /// array and OSDGetColumnNames, and they fix the left-to-right order of the columns on the
        /// overlay.
        /// </summary>
        public enum EnumOSDColumns
        {
            eOSDQuantity = 0,
            eOSDItem = 1,
            eOSDAmount = 2,
            eOSDCode = 3,
            eOSDRegister = 4,
            eOSDCashier = 5,
            eOSDReceipt = 6,
            eOSDTimestamp = 7,
            eOSDIdx = 8,
            eOSDTerminal = 9
        }
        /// <summary>
        /// With bDefaultOnly the constant is returned and the registry is not touched. Otherwise
        /// the stored value is read with an empty string as the fallback, and an empty or
        /// unparsable result gives the column default, so an Item width never set comes back as 25.
        /// A stored number is returned as is, not clamped to the OSDGetColumnWidthMinMax range, and
        /// a value outside the enum gives 0.
        /// </summary>
        public static int OSDGetColumnWidth(EnumOSDColumns nColumn, bool bDefaultOnly = false)
        {
            switch (nColumn)
            {
                case EnumOSDColumns.eOSDQuantity:
                    return bDefaultOnly ? DEFAULT_OSD_COLUMN_WIDTH_QUANTITY : NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_QUANTITY, string.Empty), DEFAULT_OSD_COLUMN_WIDTH_QUANTITY);
                case EnumOSDColumns.eOSDItem:
                    return bDefaultOnly ? DEFAULT_OSD_COLUMN_WIDTH_ITEM : NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_ITEM, string.Empty), DEFAULT_OSD_COLUMN_WIDTH_ITEM);
                case EnumOSDColumns.eOSDAmount:
                    return bDefaultOnly ? DEFAULT_OSD_COLUMN_WIDTH_AMOUNT : NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_AMOUNT, string.Empty), DEFAULT_OSD_COLUMN_WIDTH_AMOUNT);
                case EnumOSDColumns.eOSDCode:
                    return bDefaultOnly ? DEFAULT_OSD_COLUMN_WIDTH_CODE : NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_CODE, string.Empty), DEFAULT_OSD_COLUMN_WIDTH_CODE);
                case EnumOSDColumns.eOSDRegister:
                    return bDefaultOnly ? DEFAULT_OSD_COLUMN_WIDTH_REGISTER : NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_REGISTER, string.Empty), DEFAULT_OSD_COLUMN_WIDTH_REGISTER);
                case EnumOSDColumns.eOSDCashier:
                    return bDefaultOnly ? DEFAULT_OSD_COLUMN_WIDTH_CASHIER : NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_CASHIER, string.Empty), DEFAULT_OSD_COLUMN_WIDTH_CASHIER);
                case EnumOSDColumns.eOSDReceipt:
                    return bDefaultOnly ? DEFAULT_OSD_COLUMN_WIDTH_RECEIPT : NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_RECEIPT, string.Empty), DEFAULT_OSD_COLUMN_WIDTH_RECEIPT);
                case EnumOSDColumns.eOSDTimestamp:
                    return bDefaultOnly ? DEFAULT_OSD_COLUMN_WIDTH_TIMESTAMP : NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_TIMESTAMP, string.Empty), DEFAULT_OSD_COLUMN_WIDTH_TIMESTAMP);
                case EnumOSDColumns.eOSDIdx:
                    return bDefaultOnly ? DEFAULT_OSD_COLUMN_WIDTH_IDX : NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_IDX, string.Empty), DEFAULT_OSD_COLUMN_WIDTH_IDX);
                case EnumOSDColumns.eOSDTerminal:
                    return bDefaultOnly ? DEFAULT_OSD_COLUMN_WIDTH_TERMINAL : NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_TERMINAL, string.Empty), DEFAULT_OSD_COLUMN_WIDTH_TERMINAL);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Fills both ref values; every default width above falls inside its range here, and an
        /// enum value outside the ten members gets the wide 1 to 99 range. Nothing in this class
        /// applies these bounds when widths are read or written.
        /// </summary>
        public static void OSDGetColumnWidthMinMax(EnumOSDColumns nColumn, ref int nMinimum, ref int nMaximum)
        {
            switch (nColumn)
            {
                case EnumOSDColumns.eOSDQuantity:
                    nMinimum = 1;
                    nMaximum = 13;
                    break;
                case EnumOSDColumns.eOSDItem:
                    nMinimum = 10;
                    nMaximum = 50;
                    break;
                case EnumOSDColumns.eOSDAmount:
                    nMinimum = 5;
                    nMaximum = 25;
                    break;
                case EnumOSDColumns.eOSDCode:
                    nMinimum = 2;
                    nMaximum = 20;
                    break;
                case EnumOSDColumns.eOSDRegister:
                    nMinimum = 1;
                    nMaximum = 10;
                    break;
                case EnumOSDColumns.eOSDCashier:
                    nMinimum = 1;
                    nMaximum = 50;
                    break;
                case EnumOSDColumns.eOSDReceipt:
                    nMinimum = 4;
                    nMaximum = 20;
                    break;
                case EnumOSDColumns.eOSDTimestamp:
                    nMinimum = 4;
                    nMaximum = 22;
                    break;
                case EnumOSDColumns.eOSDIdx:
                    nMinimum = 5;
                    nMaximum = 20;
                    break;
                case EnumOSDColumns.eOSDTerminal:
                    nMinimum = 1;
                    nMaximum = 10;
                    break;
                default:
                    nMinimum = 1;
                    nMaximum = 99;
                    break;
            }
        }

        /// <summary>
        /// Parses the stored value as a boolean, passing "1" as the read fallback and true as the
        /// parse fallback, so headers show unless a value that parses to false is stored.
        /// </summary>
        public static bool OSDGetShowColumnHeaders()
        {
            return NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_SHOW_COLUMN_HEADERS, DEFAULT_OSD_SHOW_COLUMN_HEADERS.ToString()), true);
        }

        /// <summary>
        /// The width goes to the registry as text with the DWord kind and is not range-checked
        /// here, so callers needing the limits must apply OSDGetColumnWidthMinMax first. A column
        /// outside the enum writes nothing.
        /// </summary>
        public static void OSDSetColumnWidth(EnumOSDColumns nColumn, int nWidth)
        {
            var value = nWidth.ToString();
            switch (nColumn)
            {
                case EnumOSDColumns.eOSDQuantity:
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_QUANTITY, value);
                    break;
                case EnumOSDColumns.eOSDItem:
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_ITEM, value);
                    break;
                case EnumOSDColumns.eOSDAmount:
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_AMOUNT, value);
                    break;
                case EnumOSDColumns.eOSDCode:
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_CODE, value);
                    break;
                case EnumOSDColumns.eOSDRegister:
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_REGISTER, value);
                    break;
                case EnumOSDColumns.eOSDCashier:
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_CASHIER, value);
                    break;
                case EnumOSDColumns.eOSDReceipt:
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_RECEIPT, value);
                    break;
                case EnumOSDColumns.eOSDTimestamp:
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_TIMESTAMP, value);
                    break;
                case EnumOSDColumns.eOSDIdx:
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_IDX, value);
                    break;
                case EnumOSDColumns.eOSDTerminal:
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_WIDTH_ITEM_TERMINAL, value);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Formats one parsed POS record as an overlay line and adds it to the live feed, after the
        /// optional register filters below. The caption is also rebuilt from the current settings
        /// on each call.
        /// </summary>
        internal static void OSDAddRecords(CServer server, LiveFeed livefeed, Parser pars, bool addBlank = false, int digitalPresetNo = -1, int osdRegisterNumber = -1)
        {
            var msg = new StringBuilder();
            // Does nothing unless the feed exists and its overlay is showing, so hidden overlays
            // cost no registry reads.
            if (livefeed != null && livefeed.OSDVisible)
            {
                string receiptNo;
                // Parsed before the filters because it is both compared with osdRegisterNumber and
                // shown in the Register column; a missing or non-numeric Register_Num becomes -1.
                var regNum = NoneExceptionConvert.ToInt32WithDefault(pars.Field("Register_Num"), -1);
                // With a digital preset (digitalPresetNo 0 or more) and no register chosen,
                // nothing is shown; with a register chosen, only matching records pass. For
                // example osdRegisterNumber 3 with Register_Num "5" returns early, while both
                // parameters left at -1 let every record through.
                if (digitalPresetNo >= 0 && osdRegisterNumber == -1)
                {
                    // don't add any OSD text
                    return;
                }
                else
                    if (osdRegisterNumber != -1 && regNum != osdRegisterNumber)
                        return;

                // Reset on every record, so a change to visibility, widths or the header flag
                // takes effect with the next record.
                livefeed.OSDSetFixedCaption(OSDGetColumnHeader());
                // Visibility and widths are read from the registry for each record, not cached.
                var colsVisible = OSDGetColumnsVisible(bDefaultsOnly: false);
                if (colsVisible[0])
                {
                    // eOSDQuantity
                    var quantity = string.IsNullOrEmpty(pars.Field("quantity")) ? string.Empty : NoneExceptionConvert.ToDecimalWithDefault(pars.Field("quantity"), System.Globalization.CultureInfo.InvariantCulture, default).ToString("0.00");
                    msg.Append(OSDItemString(quantity, OSDGetColumnWidth(EnumOSDColumns.eOSDQuantity, bDefaultOnly: false), true));
                    msg.Append(ONE_BLANK_STRING);
                }
                if (colsVisible[1])
                {
                    // eOSDItem
                    var item = pars.Field("item").Trim();
                    // A name wider than its column loses its tail to "...": 30 characters in the
                    // default width of 25 keep 22 characters plus the dots.
                    msg.Append(OSDItemString(item, OSDGetColumnWidth(EnumOSDColumns.eOSDItem, bDefaultOnly: false), true));
                    msg.Append(ONE_BLANK_STRING);
                }
                if (colsVisible[2])
                {
                    // eOSDAmount
                    var value_num = string.IsNullOrEmpty(pars.Field("value_num")) ? string.Empty : server.DecimalToPOSCurrencyString(NoneExceptionConvert.ToDecimalWithDefault(pars.Field("value_num"), System.Globalization.CultureInfo.InvariantCulture, default));
                    msg.Append(OSDItemString(value_num, OSDGetColumnWidth(EnumOSDColumns.eOSDAmount, bDefaultOnly: false), true));
                    msg.Append(ONE_BLANK_STRING);
                }
                if (colsVisible[3])
                {
                    var value_char = pars.Field("value_char");
                    // eOSDCode
                    msg.Append(OSDItemString(value_char, OSDGetColumnWidth(EnumOSDColumns.eOSDCode, bDefaultOnly: false), true));
                    msg.Append(ONE_BLANK_STRING);
                }
                if (colsVisible[4])
                {
                    // eOSDRegister
                    msg.Append(OSDItemString(regNum.ToString(), OSDGetColumnWidth(EnumOSDColumns.eOSDRegister, bDefaultOnly: false), true));
                    msg.Append(ONE_BLANK_STRING);
                }
                if (colsVisible[5])
                {
                    // eOSDCashier
                    var item = pars.Field("cashier");
                    msg.Append(OSDItemString(item, OSDGetColumnWidth(EnumOSDColumns.eOSDCashier, bDefaultOnly: false), true));
                    msg.Append(ONE_BLANK_STRING);
                }
                if (colsVisible[6])
                {
                    // eOSDReceipt
                    receiptNo = pars.Field("receipt_no");
                    msg.Append(OSDItemString(receiptNo, OSDGetColumnWidth(EnumOSDColumns.eOSDReceipt, bDefaultOnly: false), true));
                    msg.Append(ONE_BLANK_STRING);
                }
                if (colsVisible[7])
                {
                    // eOSDTimestamp
                    var dt = CGlobals.FormatDateTime(pars.Field("server_time"), showSeconds: false);
                    msg.Append(OSDItemString(dt, OSDGetColumnWidth(EnumOSDColumns.eOSDTimestamp, bDefaultOnly: false), true));
                    msg.Append(ONE_BLANK_STRING);
                }
                if (colsVisible[8])
                {
                    // eOSDIdx
                    var idx = (NoneExceptionConvert.ToLongWithDefault(Vigil.Utils.DateTimeHelper.CurrencyToInt64String(NoneExceptionConvert.ToDecimalWithDefault(pars.Field("idx"))!)) / 10000).ToString();
                    msg.Append(OSDItemString(idx, OSDGetColumnWidth(EnumOSDColumns.eOSDIdx, bDefaultOnly: false), true));
                    msg.Append(ONE_BLANK_STRING);
                }
                if (colsVisible[9])
                {
                    // eOSDTerminal
                    var terminal = pars.Field("Terminal");
                    msg.Append(OSDItemString(terminal, OSDGetColumnWidth(EnumOSDColumns.eOSDTerminal, bDefaultOnly: false), true));
                    msg.Append(ONE_BLANK_STRING);
                }
                // The line's timestamp is parsed from server_time with DateTime.Parse, which
                // throws if the text is not a date; this runs even when the Timestamp column is
                // hidden.
                var dtPOS = DateTime.Parse(pars.Field("server_time"));
                // With addBlank an empty line carrying the same timestamp is added first, leaving
                // a gap before this record.
                if (addBlank)
                {
                    livefeed.OSDAddString(string.Empty, dtPOS);
                }
                // Every column added a trailing blank; TrimEnd drops it along with the padding of
                // the last visible column.
                livefeed.OSDAddString(msg.ToString().TrimEnd(), dtPOS);
            }
        }
        internal static void OSDDisplayConfig()
        {
            // The form is shown modally and disposed by the using block once it closes.
            using (var config = new frmOSDConfig())
                config.ShowDialog();
        }
        /// <summary>
        /// Directional marks are removed and the text trimmed before it is measured, and the result
        /// is wrapped by LanguagesHelper.LTR. Text longer than minLen is cut with no ellipsis,
        /// keeping 10 characters when minLen is zero or less. Shorter text is padded with blanks to
        /// exactly minLen, so "Qty" at width 4 becomes "Qty ".
        /// </summary>
        internal static string OSDFixedString(string item, int minLen)
        {
            item = LanguagesHelper.StripDirectionalMarks(item).Trim();
            if (item.Length > minLen)
            {
                return LanguagesHelper.LTR(item.Substring(0, Math.Min(minLen > 0 ? minLen : 10, item.Length)));
            }
            else
            {
                return LanguagesHelper.LTR((item + new string(ONE_BLANK, minLen)).Substring(0, Math.Min(minLen, (item + new string(ONE_BLANK, minLen)).Length)));
            }
        }
        internal static string OSDGetColumnHeader()
        {
            var msg = new StringBuilder();
            // With the header flag off, each visible column is still padded to its width with
            // blanks, so the whole caption trims to an empty string.
            bool show = OSDGetShowColumnHeaders();
            var colsVisible = OSDGetColumnsVisible(bDefaultsOnly: false);
            if (colsVisible[0])
            {
                // OSDFixedString is used rather than OSDItemString, so a header wider than its
                // column is cut with no "...".
                msg.Append(OSDFixedString(show ? Languages.GetLanString("IDS_QUANTITY_ABBREV") : string.Empty, OSDGetColumnWidth(EnumOSDColumns.eOSDQuantity, bDefaultOnly: false)));
                msg.Append(ONE_BLANK_STRING);
            }
            if (colsVisible[1])
            {
                msg.Append(OSDFixedString(show ? Languages.GetLanString("IDS_POSITEM") : string.Empty, OSDGetColumnWidth(EnumOSDColumns.eOSDItem, bDefaultOnly: false)));
                msg.Append(ONE_BLANK_STRING);
            }
            if (colsVisible[2])
            {
                msg.Append(OSDFixedString(show ? Languages.GetLanString("IDS_POSAMOUNT") : string.Empty, OSDGetColumnWidth(EnumOSDColumns.eOSDAmount, bDefaultOnly: false)));
                msg.Append(ONE_BLANK_STRING);
            }
            if (colsVisible[3])
            {
                msg.Append(OSDFixedString(show ? Languages.GetLanString("IDS_POSCODE") : string.Empty, OSDGetColumnWidth(EnumOSDColumns.eOSDCode, bDefaultOnly: false)));
                msg.Append(ONE_BLANK_STRING);
            }
            if (colsVisible[4])
            {
                msg.Append(OSDFixedString(show ? Languages.GetLanString("IDS_POSREGISTERNUM") : string.Empty, OSDGetColumnWidth(EnumOSDColumns.eOSDRegister, bDefaultOnly: false)));
                msg.Append(ONE_BLANK_STRING);
            }
            if (colsVisible[5])
            {
                msg.Append(OSDFixedString(show ? Languages.GetLanString("IDS_CASHIER") : string.Empty, OSDGetColumnWidth(EnumOSDColumns.eOSDCashier, bDefaultOnly: false)));
                msg.Append(ONE_BLANK_STRING);
            }
            if (colsVisible[6])
            {
                msg.Append(OSDFixedString(show ? Languages.GetLanString("IDS_POSRECEIPTNUM") : string.Empty, OSDGetColumnWidth(EnumOSDColumns.eOSDReceipt, bDefaultOnly: false)));
                msg.Append(ONE_BLANK_STRING);
            }
            if (colsVisible[7])
            {
                msg.Append(OSDFixedString(show ? Languages.GetLanString("IDS_POSTIMESTAMP") : string.Empty, OSDGetColumnWidth(EnumOSDColumns.eOSDTimestamp, bDefaultOnly: false)));
                msg.Append(ONE_BLANK_STRING);
            }
            if (colsVisible[8])
            {
                msg.Append(OSDFixedString(show ? Languages.GetLanString("IDS_POSIDX") : string.Empty, OSDGetColumnWidth(EnumOSDColumns.eOSDIdx, bDefaultOnly: false)));
                msg.Append(ONE_BLANK_STRING);
            }
            if (colsVisible[9])
            {
                msg.Append(OSDFixedString(show ? Languages.GetLanString("IDS_POS_TERMINAL_ABBREV") : string.Empty, OSDGetColumnWidth(EnumOSDColumns.eOSDTerminal, bDefaultOnly: false)));
                msg.Append(ONE_BLANK_STRING);
            }
            return msg.ToString().TrimEnd();
        }
        internal static string[] OSDGetColumnNames()
        {
            // Order must follow EnumOSDColumns, since index i names the column behind bit i of the
            // mask; the resource IDs match those in OSDGetColumnHeader.
            return new string[] {
            Languages.GetLanString("IDS_QUANTITY_ABBREV"),
            Languages.GetLanString("IDS_POSITEM"),
            Languages.GetLanString("IDS_POSAMOUNT"),
            Languages.GetLanString("IDS_POSCODE"),
            Languages.GetLanString("IDS_POSREGISTERNUM"),
            Languages.GetLanString("IDS_CASHIER"),
            Languages.GetLanString("IDS_POSRECEIPTNUM"),
            Languages.GetLanString("IDS_POSTIMESTAMP"),
            Languages.GetLanString("IDS_POSIDX"),
            Languages.GetLanString("IDS_POS_TERMINAL_ABBREV")};
        }
        internal static bool[] OSDGetColumnsVisible(bool bDefaultsOnly = false)
        {
            var res = new bool[MAX_POS_COLUMNS];
            try
            {
                // The stored mask is read with "15" as the fallback text and parsed as a long,
                // with 7 used if parsing fails, and bDefaultsOnly replaces it with 15. A stored 5
                // (binary 101) makes Quantity and Amount visible; the parse fallback 7 shows
                // Quantity, Item and Amount.
                var n = NoneExceptionConvert.ToLongWithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_MASK, DEFAULT_OSD_COLUMN_MASK.ToString()), 7);
                if (bDefaultsOnly)
                    n = DEFAULT_OSD_COLUMN_MASK;
                // Each pass tests the lowest bit and halves n, so element i reflects bit i; bits
                // above 9 are not read.
                for (int i = 0; i < res.Length; i++)
                {
                    res[i] = (n & 1) != 0;
                    n = n / 2;
                }
                return res;
            }
            catch
            {
                // On any exception the method returns null instead of an array.
                return null;
            }
        }
        /// <summary>
        /// Works like OSDFixedString, but when isAppendEllipses is set and minLen is at least 3 a
        /// too-long value gives up its last three places to "...", so "Chocolate bar" at width 10
        /// becomes "Chocola...". With ellipses off or minLen below 3 it is cut to minLen. Shorter
        /// values are padded with blanks to minLen, so each column starts at a fixed offset.
        /// </summary>
        internal static string OSDItemString(string item, int minLen, bool isAppendEllipses = true)
        {
            item = LanguagesHelper.StripDirectionalMarks(item).Trim();
            if (item.Length > minLen)
            {
                if (isAppendEllipses && minLen >= 3)
                    return LanguagesHelper.LTR(item.Substring(0, Math.Min(minLen - 3, item.Length)) + "...");
                else
                    return LanguagesHelper.LTR(item.Substring(0, minLen));
            }
            else
            {
                return LanguagesHelper.LTR((item + new string(ONE_BLANK, minLen)).Substring(0, Math.Min(minLen, (item + new string(ONE_BLANK, minLen)).Length)));
            }
        }

        internal static object OSDSetColumnsVisible(bool[] isColumnsVisible)
        {
            int n = 0;
            try
            {
                // Element i adds 2 to the power i, so {true, false, true} gives 1 + 4 = 5;
                // elements past index 9 set bits that OSDGetColumnsVisible does not read.
                for (int i = 0; i <= isColumnsVisible.GetUpperBound(0); i++)
                {
                    if (isColumnsVisible[i])
                    {
                        n = n + (int)Math.Pow(2, i);
                    }
                }
                // Exceptions from the loop or the write are caught and dropped, and the method
                // returns null either way.
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, OSDSettingsKey(), REG_KEY_OSD_COLUMN_MASK, n.ToString());
            }
            catch
            { }

            return null;
        }
        /// <summary>
        /// Relative path opened from Registry.CurrentUser by every reader and writer in this class;
        /// Garbenia settings use OSDSettingsKeyGarbenia instead.
        /// </summary>
        internal static string OSDSettingsKey()
        {
            return @"Software\ZENLELIX Tech\Vigil Client\OSDSettings";
        }
        /// <summary>
        /// Only GetOSDSetting and SetOneOSDSetting go through this root; the column and mask
        /// methods name Registry.CurrentUser directly, so changing the root here moves only the
        /// settings handled by those two.
        /// </summary>
        public static RegistryKey OSDSettingsRoot()
        {
            return Registry.CurrentUser;
        }
        public static int GetOSDSetting(string registryKey, int defaultValue)
        {
            // The default is passed both as the read fallback and to the parse, so a missing value
            // and an unparsable one both give defaultValue.
            var val = CRegistry.ReadRegKey(OSDSettingsRoot(), OSDSettingsKey(), registryKey, defaultValue.ToString());
            return NoneExceptionConvert.ToInt32WithDefault(val, defaultValue);
        }
        public static string GetOSDSetting(string registryKey, string defaultValue)
        {
            // Returns the stored text with no parsing.
            return CRegistry.ReadRegKey(OSDSettingsRoot(), OSDSettingsKey(), registryKey, defaultValue);
        }
        public static void SetOneOSDSetting<T>(string registryKey, T value)
        {
            // The ToString text is stored with the DWord kind whatever T is; a null value throws
            // on ToString, since the ! only silences the compiler warning.
            CRegistry.WriteRegKey(RegistryValueKind.DWord, OSDSettingsRoot(), OSDSettingsKey(), registryKey, value!.ToString()!);
        }

        /// <summary>
        /// Values are bit positions in the Garbenia column mask and indexes into
        /// OSDGetColumnNamesGarbenia, in display order.
        /// </summary>
        public enum EnumOSDColumnsGarbenia
        {
            Time = 0,
            Person = 1,
            Event = 2

        }
        /// <summary>
        /// Tells apart no overlay feed, POS records and Garbenia events.
        /// </summary>
        public enum EnumOSDFeed
        {
            None = 0,
            POS = 1,
            Garbenia = 2
        }
        /// <summary>
        /// Default widths for Time, Person and Event; each lies inside the range from
        /// OSDGetColumnWidthMinMaxGarbenia, and Time's 22 is its maximum.
        /// </summary>
        public const int DEFAULT_OSD_COLUMN_GARBENIA_TIME = 22;
        public const int DEFAULT_OSD_COLUMN_GARBENIA_PERSON = 20;
        public const int DEFAULT_OSD_COLUMN_GARBENIA_EVENT = 30;
        public const string REG_KEY_OSD_COLUMN_WIDTH_GARBENIA_TIME = "ColumnWidthTime";
        public const string REG_KEY_OSD_COLUMN_WIDTH_GARBENIA_PERSON = "ColumnWidthPerson";
        public const string REG_KEY_OSD_COLUMN_WIDTH_GARBENIA_EVENT = "ColumnWidthEvent";

        /// <summary>
        /// Widths live under the Garbenia settings key, separate from the POS widths. A missing or
        /// unparsable value falls back to the column default.
        /// </summary>
        public static int OSDGetColumnWidthGarbenia(EnumOSDColumnsGarbenia nColumn, bool bDefaultOnly = false)
        {
            // With bDefaultOnly the constant is returned and the registry is not read; an enum
            // value outside the three members gives 0.
            switch (nColumn)
            {
                case EnumOSDColumnsGarbenia.Time:
                    return bDefaultOnly ? DEFAULT_OSD_COLUMN_GARBENIA_TIME : NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, OSDSettingsKeyGarbenia(), REG_KEY_OSD_COLUMN_WIDTH_GARBENIA_TIME, System.String.Empty), DEFAULT_OSD_COLUMN_GARBENIA_TIME);
                case EnumOSDColumnsGarbenia.Person:
                    return bDefaultOnly ? DEFAULT_OSD_COLUMN_GARBENIA_PERSON : NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, OSDSettingsKeyGarbenia(), REG_KEY_OSD_COLUMN_WIDTH_GARBENIA_PERSON, System.String.Empty), DEFAULT_OSD_COLUMN_GARBENIA_PERSON);
                case EnumOSDColumnsGarbenia.Event:
                    return bDefaultOnly ? DEFAULT_OSD_COLUMN_GARBENIA_EVENT : NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, OSDSettingsKeyGarbenia(), REG_KEY_OSD_COLUMN_WIDTH_GARBENIA_EVENT, System.String.Empty), DEFAULT_OSD_COLUMN_GARBENIA_EVENT);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Fills both ref values; Person and Event share 10 to 50, and a value outside the enum
        /// gets 1 to 99. As with the POS widths, nothing here clamps stored widths to these ranges.
        /// </summary>
        public static void OSDGetColumnWidthMinMaxGarbenia(EnumOSDColumnsGarbenia nColumn, ref int nMinimum, ref int nMaximum)
        {
            switch (nColumn)
            {
                case EnumOSDColumnsGarbenia.Time:
                    nMinimum = 4;
                    nMaximum = 22;
                    break;
                case EnumOSDColumnsGarbenia.Person:
                    nMinimum = 10;
                    nMaximum = 50;
                    break;
                case EnumOSDColumnsGarbenia.Event:
                    nMinimum = 10;
                    nMaximum = 50;
                    break;
                default:
                    nMinimum = 1;
                    nMaximum = 99;
                    break;
            }
        }

        /// <summary>
        /// Same storage rules as OSDSetColumnWidth, but under the Garbenia key; the width is not
        /// range-checked, and a value outside the enum writes nothing.
        /// </summary>
        public static void OSDSetColumnWidthGarbenia(EnumOSDColumnsGarbenia nColumn, int nWidth)
        {
            var value = nWidth.ToString();
            switch (nColumn)
            {
                case EnumOSDColumnsGarbenia.Time:
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, OSDSettingsKeyGarbenia(), REG_KEY_OSD_COLUMN_WIDTH_GARBENIA_TIME, value);
                    break;
                case EnumOSDColumnsGarbenia.Person:
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, OSDSettingsKeyGarbenia(), REG_KEY_OSD_COLUMN_WIDTH_GARBENIA_PERSON, value);
                    break;
                case EnumOSDColumnsGarbenia.Event:
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, OSDSettingsKeyGarbenia(), REG_KEY_OSD_COLUMN_WIDTH_GARBENIA_EVENT, value);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds one event line from the Garbenia visibility mask and widths without touching the
        /// caption; both OSDAddRecordGarbenia overloads call it.
        /// </summary>
        internal static string GetOSDLine(EventInfo info, CServer server)
        {
            var msg = new StringBuilder();
            bool[] colsVisible = OSDGetColumnsVisibleGarbenia(false);
            if (colsVisible[0])
            {
                string timestamp;
                // CreatedUTC is shifted by the server's TimeZoneBiasMinutes, so with a bias of 120
                // an event at 10:00 UTC shows as 12:00; the callers apply the same shift to the
                // timestamp they pass to the feed.
                DateTime dt = info.CreatedUTC;
                dt = dt.AddMinutes(server.TimeZoneBiasMinutes);
                timestamp = dt.ToString("");
                // Time
                msg.Append(OSDItemString(timestamp, OSDGetColumnWidthGarbenia(EnumOSDColumnsGarbenia.Time), false));
                msg.Append(ONE_BLANK_STRING);
            }
            if (colsVisible[1])
            {
                string person = info.Who;
                // Person
                msg.Append(OSDItemString(person, OSDGetColumnWidthGarbenia(EnumOSDColumnsGarbenia.Person), true));
                msg.Append(ONE_BLANK_STRING);
            }
            if (colsVisible[2])
            {
                string ev = info.Reason;
                // Event
                msg.Append(OSDItemString(ev, OSDGetColumnWidthGarbenia(EnumOSDColumnsGarbenia.Event), true));
                msg.Append(ONE_BLANK_STRING);
            }
            return msg.ToString().TrimEnd();
        }
        /// <summary>
        /// Returns at once when there is no feed or its overlay is hidden; otherwise the caption is
        /// refreshed before the line is added, as in OSDAddRecords.
        /// </summary>
        internal static void OSDAddRecordGarbenia(LiveFeed livefeed, EventInfo info, CServer server)
        {
            if (livefeed == null || !livefeed.OSDVisible) return;
            livefeed.OSDSetFixedCaption(OSDGetColumnHeaderGarbenia());
            DateTime dtEvent = info.CreatedUTC.AddMinutes(server.TimeZoneBiasMinutes);
            livefeed.OSDAddString(GetOSDLine(info, server), dtEvent);
        }
        /// <summary>
        /// Same steps for a playback feed, so live and recorded views show identical lines for the
        /// same event and server.
        /// </summary>
        internal static void OSDAddRecordGarbenia(CannedFeed playback, EventInfo info, CServer server)
        {
            if (playback == null || !playback.OSDVisible) return;

            playback.OSDSetFixedCaption(OSDGetColumnHeaderGarbenia());
            DateTime dtEvent = info.CreatedUTC.AddMinutes(server.TimeZoneBiasMinutes);
            playback.OSDAddString(GetOSDLine(info, server), dtEvent);
        }
        /// <summary>
        /// The header flag comes from OSDGetShowColumnHeaders under the POS key and so governs both
        /// overlays, while visibility and widths come from the Garbenia key.
        /// </summary>
        internal static string OSDGetColumnHeaderGarbenia()
        {
            var msg = new StringBuilder();
            bool show = OSDGetShowColumnHeaders();
            var colsVisible = OSDGetColumnsVisibleGarbenia(false);
            if (colsVisible[0])
            {
                msg.Append(OSDFixedString(show ? Languages.GetLanString("IDS_TIMESTAMP") : string.Empty, OSDGetColumnWidthGarbenia(EnumOSDColumnsGarbenia.Time, false)));
                msg.Append(ONE_BLANK_STRING);
            }
            if (colsVisible[1])
            {
                msg.Append(OSDFixedString(show ? Languages.GetLanString("IDS_GARBENIA_PERSON") : string.Empty, OSDGetColumnWidthGarbenia(EnumOSDColumnsGarbenia.Person, false)));
                msg.Append(ONE_BLANK_STRING);
            }
            if (colsVisible[2])
            {
                msg.Append(OSDFixedString(show ? Languages.GetLanString("IDS_GARBENIA_EVENT") : string.Empty, OSDGetColumnWidthGarbenia(EnumOSDColumnsGarbenia.Event, false)));
                msg.Append(ONE_BLANK_STRING);
            }
            return msg.ToString().TrimEnd();
        }
        /// <summary>
        /// Order must follow EnumOSDColumnsGarbenia; the resource IDs match those in
        /// OSDGetColumnHeaderGarbenia.
        /// </summary>
        internal static string[] OSDGetColumnNamesGarbenia()
        {
            return new string[] {
            Languages.GetLanString("IDS_TIMESTAMP"),
            Languages.GetLanString("IDS_GARBENIA_PERSON"),
            Languages.GetLanString("IDS_GARBENIA_EVENT")};
        }

        internal static bool[] OSDGetColumnsVisibleGarbenia(bool bDefaultsOnly = false)
        {
            var res = new bool[MAX_GARBENIA_COLUMNS];
            try
            {
                // Reads the same mask value name as the POS columns, but under the Garbenia key.
                // Only bits 0 to 2 are used, so the default 15 shows all three columns.
                var n = NoneExceptionConvert.ToLongWithDefault(CRegistry.ReadRegKey(Registry.CurrentUser, OSDSettingsKeyGarbenia(), REG_KEY_OSD_COLUMN_MASK, DEFAULT_OSD_COLUMN_MASK.ToString()), 7);
                if (bDefaultsOnly)
                    n = DEFAULT_OSD_COLUMN_MASK;
                for (int i = 0; i < res.Length; i++)
                {
                    res[i] = (n & 1) != 0;
                    n = n / 2;
                }
                return res;
            }
            catch
            {
                // Returns null on any exception, as the POS version does.
                return null;
            }
        }
        /// <summary>
        /// Writes the mask under the Garbenia key, so POS and access-event visibility are kept
        /// independently.
        /// </summary>
        internal static object OSDSetColumnsVisibleGarbenia(bool[] isColumnsVisible)
        {
            int n = 0;
            try
            {
                // Same encoding as OSDSetColumnsVisible: {true, true, false} stores 3, which hides
                // Event. Exceptions are dropped and null is returned either way.
                for (int i = 0; i <= isColumnsVisible.GetUpperBound(0); i++)
                {
                    if (isColumnsVisible[i])
                    {
                        n = n + (int)Math.Pow(2, i);
                    }
                }
                CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, OSDSettingsKeyGarbenia(), REG_KEY_OSD_COLUMN_MASK, n.ToString());
            }
            catch
            { }

            return null;
        }
        internal static string OSDSettingsKeyGarbenia()
        {
            // A separate path beside the POS OSDSettings key, not under it, so shared value names
            // such as ColumnMask are stored apart.
            return @"Software\ZENLELIX Tech\Vigil Client\Garbenia\OSDSettings";
        }
    }
}
