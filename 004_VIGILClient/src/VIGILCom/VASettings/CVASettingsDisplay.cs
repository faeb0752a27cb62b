/*
 * Builds a context menu of up to 13 checkable video-analytics display options and keeps it in step
 * with a host object through a block of unmanaged memory. The constructor creates the designer
 * items and gathers them into an indexable array. It then reads the current settings through the
 * host's dynamically bound VASettings call and shows one item for each non-empty setting name.
 * CVideoAnalytics supplies localized rule names, combo box entries with power-of-two values, and
 * the helpers that move the settings array to and from unmanaged memory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Vigil.Localization;
using Vigil.Gui.Ctrl;
using VIGILClient;

namespace VIGILClient.VIGILCom.VASettings
{
    public class ContextMenuStripVADisplay : ContextMenuStripBase
    {
        /// <summary>
        /// The host is bound dynamically, so its VASettings method and VASettingName indexer are
        /// resolved at run time, and a missing member fails only when it is reached.
        /// </summary>
        readonly dynamic m_oObject;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_0;
        private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_1;
        private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_2;
        private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_3;
        private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_4;
        private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_5;
        private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_6;
        private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_7;
        private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_8;
        private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_9;
        private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_10;
        private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_11;
        private System.Windows.Forms.ToolStripMenuItem _mnuVASettings_12;
        /// <summary>
        /// Slot i of this array drives slot i of VADisplaySettings.nSettings.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem[] mnuVASettings = new ToolStripMenuItem[13];

        public ContextMenuStripVADisplay(object oObject)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            m_oObject = oObject;

            // This order is required: the designer fields exist only after InitializeComponent,
            // and PopulateVASettings indexes the array filled here.
            InitializemnuVASettings();
            PopulateVASettings();
        }
        /// <summary>
        /// Items are stored in numeric field order, not in Items order (which puts 12 and 11 before
        /// 5). This numeric order decides which settings slot each item controls.
        /// </summary>
        protected virtual void InitializemnuVASettings()
        {
            mnuVASettings = new ToolStripMenuItem[13];
            mnuVASettings[0] = _mnuVASettings_0;
            mnuVASettings[1] = _mnuVASettings_1;
            mnuVASettings[2] = _mnuVASettings_2;
            mnuVASettings[3] = _mnuVASettings_3;
            mnuVASettings[4] = _mnuVASettings_4;
            mnuVASettings[5] = _mnuVASettings_5;
            mnuVASettings[6] = _mnuVASettings_6;
            mnuVASettings[7] = _mnuVASettings_7;
            mnuVASettings[8] = _mnuVASettings_8;
            mnuVASettings[9] = _mnuVASettings_9;
            mnuVASettings[10] = _mnuVASettings_10;
            mnuVASettings[11] = _mnuVASettings_11;
            mnuVASettings[12] = _mnuVASettings_12;
        }
        
        /// <summary>
        /// Reads the settings once, then handles each of the 13 slots. An item is shown only when
        /// the host gives a non-empty name, and it is checked when the slot value is nonzero. With
        /// a null host nothing changes, so every item keeps its designer text and visibility.
        /// </summary>
        public virtual void PopulateVASettings()
        {
            string text = string.Empty;
            if (m_oObject != null)
            {
                CVideoAnalytics.VADisplaySettings stSettings = CVideoAnalytics.VADisplaySettings.GetVADisplaySettings((bSet, intPtr) =>
                {
                    m_oObject.VASettings(bSet, intPtr);
                }
                );

                for(int i = 0;i< CVideoAnalytics.VA_MAX_DISPLAY_SETTINGS;i++)
                {
                    text = m_oObject.VASettingName[i];
                    if(text.Length > 0)
                    {
                        mnuVASettings[i].Checked = (stSettings.nSettings[i] == 0) ? false : true;
                        mnuVASettings[i].Text = text;
                        mnuVASettings[i].Visible = true;
                        // Every handler captures the same stSettings local. A click re-reads all
                        // slots from the host, changes only the clicked slot, and writes the whole
                        // block back, so the other slots keep the host's current values.
                        mnuVASettings[i].Click += (sender, e) =>
                        {
                            Array.Clear(stSettings.nSettings, 0, stSettings.nSettings.Length);

                            stSettings = CVideoAnalytics.VADisplaySettings.GetVADisplaySettings((bSet, intPtr) =>
                            {
                                m_oObject.VASettings(bSet, intPtr);
                            }
                            );

                            // Array.IndexOf maps the sender back to its slot, which lets one
                            // handler body serve every item. The stored value is the opposite of
                            // the item's Checked state: for example, a checked item 3 writes
                            // nSettings[3] = 0. The item's own check mark is not updated here.
                            stSettings.nSettings[Array.IndexOf(mnuVASettings, sender)] = ((ToolStripMenuItem)sender).Checked ? 0 : 1;

                            CVideoAnalytics.VADisplaySettings.SetVADisplaySettings(stSettings, (bSet, intPtr) =>
                            {
                                m_oObject.VASettings(bSet, intPtr);
                            }
                            );
                        };
                    }
                    else
                    {
                        mnuVASettings[i].Visible = false;
                    }
                }

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the 13 items with placeholder text. PopulateVASettings later sets their real
        /// text, check state and visibility.
        /// </summary>
        private void InitializeComponent()
        {
            this._mnuVASettings_0 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_1 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_2 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_3 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_4 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_5 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_6 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_7 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_8 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_9 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_10 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_11 = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuVASettings_12 = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // _mnuVASettings_0
            // 
            this._mnuVASettings_0.Name = "_mnuVASettings_0";
            this._mnuVASettings_0.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_0.Text = "Settings";
            // 
            // _mnuVASettings_1
            // 
            this._mnuVASettings_1.Name = "_mnuVASettings_1";
            this._mnuVASettings_1.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_1.Text = "Settings";
            // 
            // _mnuVASettings_2
            // 
            this._mnuVASettings_2.Name = "_mnuVASettings_2";
            this._mnuVASettings_2.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_2.Text = "Settings";
            // 
            // _mnuVASettings_3
            // 
            this._mnuVASettings_3.Name = "_mnuVASettings_3";
            this._mnuVASettings_3.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_3.Text = "Settings";
            // 
            // _mnuVASettings_4
            // 
            this._mnuVASettings_4.Name = "_mnuVASettings_4";
            this._mnuVASettings_4.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_4.Text = "Settings";
            // 
            // _mnuVASettings_5
            // 
            this._mnuVASettings_5.Name = "_mnuVASettings_5";
            this._mnuVASettings_5.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_5.Text = "Settings";
            // 
            // _mnuVASettings_6
            // 
            this._mnuVASettings_6.Name = "_mnuVASettings_6";
            this._mnuVASettings_6.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_6.Text = "Settings";
            // 
            // _mnuVASettings_7
            // 
            this._mnuVASettings_7.Name = "_mnuVASettings_7";
            this._mnuVASettings_7.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_7.Text = "Settings";
            // 
            // _mnuVASettings_8
            // 
            this._mnuVASettings_8.Name = "_mnuVASettings_8";
            this._mnuVASettings_8.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_8.Text = "Settings";
            // 
            // _mnuVASettings_9
            // 
            this._mnuVASettings_9.Name = "_mnuVASettings_9";
            this._mnuVASettings_9.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_9.Text = "Settings";
            // 
            // _mnuVASettings_10
            // 
            this._mnuVASettings_10.Name = "_mnuVASettings_10";
            this._mnuVASettings_10.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_10.Text = "Settings";
            // 
            // _mnuVASettings_11
            // 
            this._mnuVASettings_11.Name = "_mnuVASettings_11";
            this._mnuVASettings_11.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_11.Text = "Settings";
            // 
            // _mnuVASettings_12
            // 
            this._mnuVASettings_12.Name = "_mnuVASettings_12";
            this._mnuVASettings_12.Size = new System.Drawing.Size(116, 22);
            this._mnuVASettings_12.Text = "Settings";
            // 
            // ContextMenuStripVADisplay
            // 
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mnuVASettings_0,
            this._mnuVASettings_1,
            this._mnuVASettings_2,
            this._mnuVASettings_3,
            this._mnuVASettings_4,
            this._mnuVASettings_6,
            this._mnuVASettings_12,
            this._mnuVASettings_11,
            this._mnuVASettings_5,
            this._mnuVASettings_7,
            this._mnuVASettings_8,
            this._mnuVASettings_9,
            this._mnuVASettings_10});
            this.Size = new System.Drawing.Size(117, 268);
            this.ResumeLayout(false);

        }
    }

    [ComVisible(true)]
    public static class CVideoAnalytics
    {
        public const int VA_MIN_ALARM_TYPE = 101;
        public const int VA_MAX_ALARM_TYPE = 200;

        /// <summary>
        /// This count must match both the SizeConst of nSettings and the length of the menu array,
        /// because the menu loop indexes both by it.
        /// </summary>
        public const int VA_MAX_DISPLAY_SETTINGS = 13;

        /// <summary>
        /// Ordinals matter because VAAddModeItem turns them into bit positions. Inserting a member
        /// shifts the value of every member after it.
        /// </summary>
        internal enum EnumVARuleType
        {
            eVAUnknown,
            eVATripwire,
            eVAOccupancy,
            eVALoitering,
            eVAMotion,
            eVADensity,
            eVAAppear,
            eVADisapper,
            eVATamper,
            eVAMTripwire,
            eVAOverHeadCount,
            eVADwell,

            eVARuleEnd
        };


        /// <summary>
        /// Returns an empty string for eVAUnknown, eVARuleEnd and any value that has no case.
        /// </summary>
        internal static string VARuleName(EnumVARuleType e)
        {
            String str = "";

            switch (e)
            {
                case EnumVARuleType.eVATripwire:
                    str = Languages.GetLanString("IDS_VA_TRIPWIRE");
                    break;
                case EnumVARuleType.eVAMTripwire:
                    str = Languages.GetLanString("IDS_VA_MTRIPWIRE");
                    break;
                case EnumVARuleType.eVAOccupancy:
                    str = Languages.GetLanString("IDS_VA_OCCUPANCY_COUNT");
                    break;
                case EnumVARuleType.eVALoitering:
                    str = Languages.GetLanString("IDS_LOITERING_ALARM");
                    break;
                case EnumVARuleType.eVADwell:
                    str = Languages.GetLanString("IDS_VA_RULE_DWELL");
                    break;
                case EnumVARuleType.eVAMotion:
                    str = Languages.GetLanString("IDS_VA_MOTION_ALARM");
                    break;
                case EnumVARuleType.eVADensity:
                    str = Languages.GetLanString("IDS_VA_DENSITY_ALARM");
                    break;
                case EnumVARuleType.eVAAppear:
                    str = Languages.GetLanString("IDS_VA_APPEARING_OBJECT");
                    break;
                case EnumVARuleType.eVADisapper:
                    str = Languages.GetLanString("IDS_VA_DISAPPEARING_OBJECT");
                    break;
                case EnumVARuleType.eVATamper:
                    str = Languages.GetLanString("IDS_VA_SCENE_CHANGE");
                    break;
                case EnumVARuleType.eVAOverHeadCount:
                    str = Languages.GetLanString("IDS_VA_OVERHEAD_COUNT");
                    break;
            }
            return str;
        }
        /// <summary>
        /// Rule types are added in display order, which differs from enum order; eVAUnknown and
        /// eVARuleEnd are never added.
        /// </summary>
        internal static void VAAddMode(System.Windows.Forms.ComboBox cbo)
        {
            VAAddModeItem(cbo, EnumVARuleType.eVATripwire);
            VAAddModeItem(cbo, EnumVARuleType.eVAMTripwire);
            VAAddModeItem(cbo, EnumVARuleType.eVAOccupancy);
            VAAddModeItem(cbo,EnumVARuleType.eVAOverHeadCount);
            VAAddModeItem(cbo, EnumVARuleType.eVALoitering);
            VAAddModeItem(cbo, EnumVARuleType.eVADwell);
            VAAddModeItem(cbo, EnumVARuleType.eVAMotion);
            VAAddModeItem(cbo, EnumVARuleType.eVADensity);
            VAAddModeItem(cbo, EnumVARuleType.eVAAppear);
            VAAddModeItem(cbo, EnumVARuleType.eVADisapper);
            VAAddModeItem(cbo, EnumVARuleType.eVATamper);
        }
        private static void VAAddModeItem(System.Windows.Forms.ComboBox cbo, EnumVARuleType eRule)
        {

            // The item value is 2^(ordinal+15). For example, eVATripwire (1) gives 2^16 = 65536
            // and eVADwell (11) gives 2^26. Math.Pow returns a double, which is exact for these
            // powers before the cast to int.
            cbo.Items.Add(new Vigil.Gui.ListComboBoxItemData<string, int>("VA " + VARuleName(eRule), (int)(Math.Pow(2, (int)eRule + 15))));
        }

        public struct VADisplaySettings
        {
            /// <summary>
            /// SizeConst fixes the marshalled size at 13 ints (52 bytes), which is the size of the
            /// unmanaged block both helpers allocate.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
            public int[] nSettings;

            /// <summary>
            /// A default struct holds a null array, so this returns one with an array of
            /// VA_MAX_DISPLAY_SETTINGS zeros.
            /// </summary>
            public static VADisplaySettings CreateInstance()
            {
                var str = new VADisplaySettings();
                str.nSettings = new int[VA_MAX_DISPLAY_SETTINGS];

                return str;
            }

            /// <summary>
            /// Allocates a 52-byte unmanaged block and passes its address to the callback with
            /// false so the callback can fill it. It then reads each 4-byte slot as an int in
            /// machine byte order and frees the block. AllocHGlobal does not zero memory, so any
            /// slot the callback leaves untouched holds leftover bytes.
            /// </summary>
            public static VADisplaySettings GetVADisplaySettings(Action<bool, long> getValues)
            {
                VADisplaySettings stSettings = CreateInstance();
                IntPtr pStruct = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VADisplaySettings)));
                getValues(false, pStruct.ToInt64());

                int arrLen = stSettings.nSettings.Length;
                int size = Marshal.SizeOf(typeof(VADisplaySettings));
                byte[] res = new byte[size];
                Marshal.Copy(pStruct, res, 0, size);

                byte[] b = new byte[sizeof(int)];
                for (int m = 0; m < arrLen; m++)
                {
                    Array.Clear(b, 0, sizeof(int));
                    Array.Copy(res, m * sizeof(int), b, 0, sizeof(int));
                    stSettings.nSettings[m] = BitConverter.ToInt32(res, m * sizeof(int));
                }

                Marshal.FreeHGlobal(pStruct);

                return stSettings;
            }
            /// <summary>
            /// Packs each int into a zeroed 52-byte buffer in BitConverter byte order, copies the
            /// buffer to unmanaged memory, and passes the address to the callback with true. An
            /// array shorter than 13 leaves the trailing slots at 0; a longer one runs past res and
            /// throws.
            /// </summary>
            public static void SetVADisplaySettings(VADisplaySettings setting, Action<bool, long> setValues)
            {

                IntPtr pStruct = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(VADisplaySettings)));

                int arrLen = setting.nSettings.Length;
                int size = Marshal.SizeOf(typeof(VADisplaySettings));
                byte[] res = new byte[size];

                byte[] b = new byte[sizeof(int)];
                for (int m = 0; m < arrLen; m++)
                {
                    Array.Clear(b, 0, sizeof(int));
                    b = BitConverter.GetBytes(setting.nSettings[m]);
                    for (int n = 0; n < sizeof(int); n++)
                    {
                        res[m * sizeof(int) + n] = b[n];
                    }
                }

                Marshal.Copy(res, 0, pStruct, size);

                // The address is valid only until FreeHGlobal below, so the callback must finish
                // using it before it returns.
                setValues(true, pStruct.ToInt64());

                Marshal.FreeHGlobal(pStruct);
            }
        }
    }
}
