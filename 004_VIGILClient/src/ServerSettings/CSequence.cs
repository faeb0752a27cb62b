/*
 * Backs a camera sequence editor whose rows live in a ListView with four columns: sequence number,
 * camera name, dwell, and the 1-based camera number. The ListView, toolbar, auto-start check box
 * and m_vCameraNames must be assigned before LoadSeq or any editing method runs. LoadSeq fills the
 * rows and clears the dirty flag. AddSeq, EditSeq and DeleteSeq, plus UpSeq and DownSeq through
 * SwitchItem, change the rows, call OnSetDirty and refresh the toolbar buttons. SeqCameras,
 * SeqDwells and SeqAutoStart read the edited values back out of the controls.
 */
using System;
using System.Windows.Forms;
using Vigil.Utils;
using Vigil.Localization;

namespace VIGILClient.ServerSettings
{
    class CSequence
    {
        /// <summary>
        /// Used only by ReArrangeSeqnum, as an offset added to each row index before the final
        /// renumbering.
        /// </summary>
        private const int MAX_SEQUENCE_ITEMS = 256;
        private ListView m_lvwSeq;
        private ToolStrip m_tbSeq;
        private CheckBox m_chkAutoStart;
        /// <summary>
        /// Set by OnSetDirty and cleared by LoadSeq without raising SetDirty.
        /// </summary>
        private bool m_bDirty;
        private int m_nMonitorNumber;
        private bool m_bEnabled;
        /// <summary>
        /// Camera number N (1-based) is shown as m_vCameraNames[N - 1]. LoadSeq only accepts camera
        /// numbers 1 to Length.
        /// </summary>
        public string[] m_vCameraNames;

        public bool Enabled
        {
            get { return m_bEnabled; }
            set { m_bEnabled = value; }
        }

        public int Monitor
        {
            get { return m_nMonitorNumber; }
            set { m_nMonitorNumber = value; }
        }

        public ListView SeqListView
        {
            get { return (m_lvwSeq); }
            // The setter clears the rows of the assigned list at once, so it cannot be given null.
            set { m_lvwSeq = value; m_lvwSeq.Items.Clear(); }
        }

        public ToolStrip SeqToolbar
        {
            get { return (m_tbSeq); }
            set { m_tbSeq = value; }
        }

        public CheckBox SeqCheckBox
        {
            get { return (m_chkAutoStart); }
            set { m_chkAutoStart = value; }
        }

        public bool Dirty
        {
            get { return m_bDirty; }
        }

        public bool SeqAutoStart
        {
            // Reads the check box directly, so SeqCheckBox must be assigned first.
            get { return m_chkAutoStart.Checked; }
        }

        public int SeqCount
        {
            get { return m_lvwSeq.Items.Count; }
        }

        /// <summary>
        /// Reads hidden column 3. Text that does not parse becomes 0. For rows holding "2" and "5"
        /// this returns {2, 5}. With no rows it returns null, not an empty array.
        /// </summary>
        public int[] SeqCameras
        {
            get
            {
                int[] vCameras = null;
                int nCount = SeqCount;
                if (nCount > 0)
                {
                    vCameras = new int[nCount];
                    for (int i = 0; i < nCount; i++)
                    {
                        vCameras[i] = NoneExceptionConvert.ToInt32WithDefault(m_lvwSeq.Items[i].SubItems[3].Text, 0);
                    }
                }
                return (vCameras);
            }
        }

        /// <summary>
        /// Same as SeqCameras but reads column 2 (dwell). It also returns null when there are no
        /// rows.
        /// </summary>
        public int[] SeqDwells
        {
            get
            {
                int[] vDwells = null;
                int nCount = SeqCount;
                if (nCount > 0)
                {
                    vDwells = new int[nCount];
                    for (int i = 0; i < nCount; i++)
                    {
                        vDwells[i] = NoneExceptionConvert.ToInt32WithDefault(m_lvwSeq.Items[i].SubItems[2].Text, 0);
                    }
                }
                return (vDwells);
            }
        }

        public delegate void SetDirtyHandler();
        [field: NonSerialized()]
        public event SetDirtyHandler SetDirty;

        /// <summary>
        /// Passing false clears the flag without raising SetDirty. Only true raises the event.
        /// </summary>
        public void OnSetDirty(bool bDirty = true)
        {
            m_bDirty = bDirty;
            if (bDirty)
            {
                if (SetDirty != null)
                {
                    SetDirty();
                }
            }
        }

        /// <summary>
        /// Opens the dialog with the first camera preselected, which assumes at least one camera
        /// name. On OK it appends one row and marks the editor dirty.
        /// </summary>
        public void AddSeq()
        {
            int		nItem;
            int		nCount;
            int		nCamera;
            using (frmSequence m_frmSeqDialog = new frmSequence())
            {
                for (int i = 0; i <= m_vCameraNames.GetUpperBound(0); i++)
                {
                    m_frmSeqDialog.cmbCameras.Items.Add(m_vCameraNames[i]);
                }
                m_frmSeqDialog.cmbCameras.SelectedIndex = 0;
                if (m_frmSeqDialog.ShowDialog() == DialogResult.OK)
                {
                    if (Convert.ToString(m_frmSeqDialog.txtDwell.Value) != "")
                    {
                        OnSetDirty();
                        nCount = m_lvwSeq.Items.Count;
                        if (nCount == 0)
                        {
                            nItem = 0;
                        }
                        else
                        {
                            // The new number is the last row's number plus one, not the count plus
                            // one. A last row of "3" gives "4", and unparsable text gives "1".
                            nItem = NoneExceptionConvert.ToInt32WithDefault(m_lvwSeq.Items[nCount - 1].Text, 0);
                        }
                        ListViewItem itmSeq = m_lvwSeq.Items.Add((nItem + 1).ToString());
                        // The combo index is 0-based and camera numbers are 1-based. Index 2 gives
                        // camera 3, named m_vCameraNames[2].
                        nCamera = m_frmSeqDialog.cmbCameras.  SelectedIndex + 1;
                        itmSeq.SubItems.Add(m_vCameraNames[nCamera - 1]);
                        itmSeq.SubItems.Add(m_frmSeqDialog.txtDwell.Value.ToString());
                        itmSeq.SubItems.Add(nCamera.ToString());
                        itmSeq.Selected = true;
                        // Refreshes the toolbar, since the row count changed.
                        ArrangeSequenceButton();
                    }
                }
                m_frmSeqDialog.Close();
            }
        }

        /// <summary>
        /// Acts only when a row has focus. It removes the first selected row, or row 0 if nothing
        /// is selected. Then it selects the row now at that position, or the new last row.
        /// </summary>
        public void DeleteSeq()
        {
            int itemIndex = 0;
            if (m_lvwSeq.FocusedItem != null)
            {
                OnSetDirty();
                if (m_lvwSeq.SelectedItems.Count > 0)
                {
                    itemIndex = m_lvwSeq.SelectedItems[0].Index;
                }

                if (itemIndex >= 0)
                {
                    m_lvwSeq.Items.RemoveAt(itemIndex);
                    int count = m_lvwSeq.Items.Count;
                    if(count > 0)
                    {
                        // With five rows, deleting index 4 leaves four rows, so index 3 is
                        // selected.
                        if (count <= itemIndex)
                        {
                            itemIndex = count - 1;
                        }
        
                        m_lvwSeq.Items[itemIndex].Selected = true;
                        m_lvwSeq.Items[itemIndex].EnsureVisible();
                    }
                }

                ArrangeSequenceButton();
                // Renumbers the remaining rows 1..n so the deleted number leaves no gap.
                ReArrangeSeqnum();
            }
        }

        /// <summary>
        /// Only the dwell can change. The camera combo is locked to the row's camera, and nothing
        /// happens when no row is selected.
        /// </summary>
        public void EditSeq()
        {
            int		        nCamera;
            ListViewItem	itmSeq = null;
            using (frmSequence m_frmSeqDialog = new frmSequence())
            {
                for (int i = 0; i <= m_vCameraNames.GetUpperBound(0); i++)
                {
                    m_frmSeqDialog.cmbCameras.Items.Add(m_vCameraNames[i]);
                }
                if (m_lvwSeq.SelectedItems.Count > 0)
                {
                    itmSeq = m_lvwSeq.SelectedItems[0];
                    // Column 3 minus one gives the combo index. Unparsable text gives -1, which
                    // leaves the combo with no selection.
                    nCamera = NoneExceptionConvert.ToInt32WithDefault(itmSeq.SubItems[3].Text, 0) - 1;
                    m_frmSeqDialog.cmbCameras.SelectedIndex = nCamera;
                    m_frmSeqDialog.cmbCameras.Enabled = false;
                    m_frmSeqDialog.txtDwell.Value = NoneExceptionConvert.ToInt32WithDefault(itmSeq.SubItems[2].Text, 0);
                    // The caption shows the row's 1-based position, not the text in column 0.
                    m_frmSeqDialog.fraSequence.Text = Languages.GetLanString("IDS_SEQUENCEITEM", false) + " " + (itmSeq.Index + 1).ToString();
                    if (m_frmSeqDialog.ShowDialog() == DialogResult.OK)
                    {
                        if (Convert.ToString(m_frmSeqDialog.txtDwell.Value) != "")
                        {
                            OnSetDirty();
                            itmSeq.SubItems[2].Text = m_frmSeqDialog.txtDwell.Value.ToString();
                        }
                    }
                }
                m_frmSeqDialog.Close();
            }
        }

        /// <summary>
        /// With nothing selected, itemIndex stays 0 and nothing moves.
        /// </summary>
        public void UpSeq()
        {
            int itemIndex = 0;
            if (m_lvwSeq.SelectedItems.Count > 0)
            {
                itemIndex = m_lvwSeq.SelectedItems[0].Index;
            }
            if (itemIndex > 0)
            {
                ListViewItem itmCur = m_lvwSeq.Items[itemIndex];
                ListViewItem itmPrev = m_lvwSeq.Items[itemIndex - 1];
                SwitchItem(itmCur, itmPrev);
            }
        }

        /// <summary>
        /// With nothing selected, itemIndex stays 0, so row 0 is swapped with row 1.
        /// </summary>
        public void DownSeq()
        {
            int itemIndex = 0;
            if (m_lvwSeq.SelectedItems.Count > 0)
            {
                itemIndex = m_lvwSeq.SelectedItems[0].Index;
            }
            if (itemIndex + 1 < SeqCount)
            {
                ListViewItem itmCur = m_lvwSeq.Items[itemIndex];
                ListViewItem itmNext = m_lvwSeq.Items[itemIndex + 1];
                SwitchItem(itmCur, itmNext);
            }
        }

        /// <summary>
        /// Swaps columns 1 to 3 but leaves column 0, so sequence numbers stay tied to position.
        /// Selection moves to itm2, following the moved data.
        /// </summary>
        public void SwitchItem(ListViewItem itm1, ListViewItem itm2)
        {
            if ((itm1 != null) && (itm2 != null))
            {
                string sTempText = itm1.SubItems[1].Text;
                // Dwell and camera are parsed and written back as numbers, so unparsable text in
                // itm1 ends up as "0" in itm2.
                int nTempDwell = NoneExceptionConvert.ToInt32WithDefault(itm1.SubItems[2].Text, 0);
                int nTempCamera = NoneExceptionConvert.ToInt32WithDefault(itm1.SubItems[3].Text, 0);
                itm1.SubItems[1].Text = itm2.SubItems[1].Text;
                itm1.SubItems[2].Text = itm2.SubItems[2].Text;
                itm1.SubItems[3].Text = itm2.SubItems[3].Text;
                itm2.SubItems[1].Text = sTempText;
                itm2.SubItems[2].Text = nTempDwell.ToString();
                itm2.SubItems[3].Text = nTempCamera.ToString();
                itm2.Selected = true;
                itm2.EnsureVisible();
                OnSetDirty();
            }
        }

        /// <summary>
        /// Replaces all rows and sets the auto-start box. vDwells is indexed in step with vCameras,
        /// so it must be at least as long whenever vCameras is non-null.
        /// </summary>
        public void LoadSeq(bool bAutoStart, int[] vCameras, int[] vDwells)
        {
            m_chkAutoStart.Checked = bAutoStart;
            m_lvwSeq.Items.Clear();
            if (vCameras != null)
            {
                for (int nItem = 0; nItem <= vCameras.GetUpperBound(0); nItem++)
                {
                    int nCamera = vCameras[nItem];
                    // Out-of-range cameras are skipped, but numbering uses the source index.
                    // Cameras {1, 99, 2} give rows numbered 1 and 3.
                    if (nCamera >= 1 && nCamera <= m_vCameraNames.Length)
                    {
                        ListViewItem itmSeq = m_lvwSeq.Items.Add((nItem + 1).ToString());
                        itmSeq.SubItems.Add(m_vCameraNames[nCamera - 1]);
                        itmSeq.SubItems.Add(vDwells[nItem].ToString());
                        itmSeq.SubItems.Add(vCameras[nItem].ToString());
                    }
                }
            }
            if (m_lvwSeq.Items.Count > 0)
            {
                m_lvwSeq.Items[0].Selected = true;
                m_lvwSeq.Items[0].EnsureVisible();
            }
            m_lvwSeq.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            // Column 3 stays in the rows for SeqCameras and EditSeq, but width 0 hides it after
            // the content auto-size.
            m_lvwSeq.Columns[3].Width = 0;
            ArrangeSequenceButton();
            // Set directly rather than through OnSetDirty, so loading raises no SetDirty event.
            m_bDirty = false;
        }

        /// <summary>
        /// Edit and Delete need at least one row, and Up and Down need at least two. The toolbar
        /// items are found by these key names.
        /// </summary>
        public void ArrangeSequenceButton()
        {
            if (m_lvwSeq.Items.Count <= 0)
            {
                m_tbSeq.Items["_tbSequence_Edit"].Enabled = false;
                m_tbSeq.Items["_tbSequence_Delete"].Enabled = false;
                m_tbSeq.Items["_tbSequence_Up"].Enabled = false;
                m_tbSeq.Items["_tbSequence_Down"].Enabled = false;
            }
            else
            {
                m_tbSeq.Items["_tbSequence_Edit"].Enabled = true;
                m_tbSeq.Items["_tbSequence_Delete"].Enabled = true;
                if (m_lvwSeq.Items.Count > 1)
                {
                    m_tbSeq.Items["_tbSequence_Up"].Enabled = true;
                    m_tbSeq.Items["_tbSequence_Down"].Enabled = true;
                }
                else
                {
                    m_tbSeq.Items["_tbSequence_Up"].Enabled = false;
                    m_tbSeq.Items["_tbSequence_Down"].Enabled = false;
                }
            }
        }

        private void ReArrangeSeqnum()
        {
            /*
             * To preserve the order, we first change the item as the value higher than MAX_SEQUENCE_ITEMS.
             * Then, the list items are sorted by the http://stackoverflow.com/questions/453654/string-sorting-in-c-sharp
             * and the sequence number is rearranged. For example, before removing 1 to 3, the sequence number is 
             *      1,2,3,4,5.
             * After modifying as higher than MAX_SEQUENCE_ITEMS, the sequence number is
             *      257, 258, 259, 260, 261.
             * After removing 1 to 3, the sequence number is
             *      257, 258.
             * After sorting by using http://stackoverflow.com/questions/453654/string-sorting-in-c-sharp, 
             * the sequence number is
             *      257, 258.
             * Finally, the sequence number is rearranged as
             *      1, 2.      
             * 
             */

            for (int i = 0; i < m_lvwSeq.Items.Count; i++)
            {
                // This first pass gives every row a label above any valid sequence number, e.g.
                // rows 0 and 1 become 257 and 258.
                m_lvwSeq.Items[i].Text = (i + 1 + MAX_SEQUENCE_ITEMS).ToString();
            }
            for (int i = 0; i < m_lvwSeq.Items.Count; i++)
            {
                // The second pass overwrites every label with its 1-based position in the list's
                // current order, so the final numbers are 1..n whatever the earlier labels were.
                m_lvwSeq.Items[i].Text = (i + 1).ToString();
            }

        }
    }
}
