/*
 * Presents a POS context menu whose clicks are re-raised as parameterless or index-carrying
 * events, so the owning view subscribes here rather than to individual items. The constructor runs
 * in a fixed order: the designer builds the items, the two index arrays are filled, localized text
 * is applied, Click handlers are attached, and then the mark-video and search entries start
 * hidden. The owner later shows or hides those entries, and can add a caption to the search
 * entries, through the public Visible methods. The two reset entries under the hidden basic
 * submenu raise the same reset events as the main entries.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Vigil.Localization;
using Vigil.Gui.Ctrl;

namespace VIGILClient.POS
{
    public class ContextMenuStripPOS : ContextMenuStripBase
    {
        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private IContainer components;

        public ToolStripMenuItem mnuPOSCopy;
        public ToolStripMenuItem mnuPOSExport;
        public ToolStripMenuItem mnuPOSPrint;
        ToolStripMenuItem mnuMarkVideo0;
        ToolStripMenuItem mnuMarkVideo1;
        ToolStripMenuItem mnuMarkVideo2;
        public ToolStripMenuItem mnuMarkVideoRegion;
        /// <summary>
        /// This initializer array holds only nulls; InitializemnuMarkVideo replaces it with one
        /// filled with the designer-created items, which MnuMarkVideo_Click and LoadResourceStrings
        /// rely on.
        /// </summary>
        public ToolStripMenuItem[] mnuMarkVideo = new ToolStripMenuItem[3];
        public ToolStripMenuItem mnuPOSSearchReceipt;
        public ToolStripMenuItem mnuPOSSearchIDX;
        public ToolStripMenuItem mnuResetColumnOrder;
        public ToolStripMenuItem mnuResetColumnWidths;
        public ToolStripMenuItem mnuPOSPopup;
        public ToolStripMenuItem mnuEmail;
        public ToolStripMenuItem mnuEmailBMP;
        public ToolStripMenuItem mnuEmailJPG;
        public ToolStripMenuItem mnuEmailData;
        public ToolStripMenuItem mnuQuickSearch;
        public ToolStripMenuItem mnuSearchFiveMins;
        public ToolStripMenuItem mnuSearchTenMins;
        public ToolStripMenuItem mnuSearchOneMins;
        public ToolStripMenuItem mnuInstanlySearch;
        public ToolStripMenuItem mnuPOSPlaybackRegister;
        public ToolStripMenuItem mnuPOSRegister;

        //Basic view
        ToolStripMenuItem mnuBasicPopup;
        ToolStripMenuItem mnuBasicResetColumnOrder;
        ToolStripMenuItem mnuBasicResetColumnWidths;

        public event MenuPOSCopyClickHandler MnuPOSCopyClick;
        public event MenuResetColumnOrderClickHandler MnuResetColumnOrderClick;
        public event MenuResetColumnWidthsClickHandler MnuResetColumnWidthsClick;
        public event MenuPOSExportClickHandler MnuPOSExportDataOnlyClick;
        public event MenuPOSPrintClickHandler MnuPOSPrintClick;
        public event mnuMarkVideoClickHandler MnuMarkVideoClick;
        public event MenuPOSSearchReceiptClickHandler MnuPOSSearchReceiptClick;
        public event MenuPOSSearchIDXClickHandler MnuPOSSearchIDXClick;
        public event MenuPOSSearchOneMinClickHander MnuSearchOneMinClick;
        public event MenuPOSSearchFiveMinsClickHander MnuSearchFiveMinsClick;
        public event MenuPOSSearchTenMinsClickHander MnuSearchTenMinsClick;
        public event MenuPOSInstantlyReplayHandler MnuInstantlyReplayClick;
        public event MenuVPOSEmailBMPClickHandler MnuVPOSEmailBMPClick;
        public event MenuVPOSEmailDataClickHandler MnuVPOSEmailDataClick;
        public event MenuVPOSEmailJPGClickHandler MnuVPOSEmailJPGClick;
        public event MenuPOSRegisterClickHandler MnuPOSRegisterClick;

        /// <summary>
        /// Replaced by InitializemnuPOSReplayRegister, so index 0 maps to mnuPOSRegister in
        /// MnuPOSRegister_Click.
        /// </summary>
        public ToolStripMenuItem[] mnuPOSReplayRegister = new ToolStripMenuItem[1];

        /// <summary>
        /// InitializeComponent must run first because every later step dereferences the items it
        /// creates, and the arrays must be filled before LoadResourceStrings loops over
        /// mnuMarkVideo.
        /// </summary>
        public ContextMenuStripPOS()
        {
            InitializeComponent();

            InitializemnuMarkVideo();
            InitializemnuPOSReplayRegister();
            LoadResourceStrings();
            InitializeEvents();

            MenuMarkVideoVisible(false);
            MenuPOSSearchReceiptVisible(false);
            MenuPOSSearchIDXVisible(false);
        }

        /// <summary>
        /// Position in this array is the index that MnuMarkVideo_Click raises, so the item order
        /// here fixes what each index means to subscribers.
        /// </summary>
        private void InitializemnuMarkVideo()
        {
            mnuMarkVideo = new ToolStripMenuItem[3];
            mnuMarkVideo[0] = mnuMarkVideo0;
            mnuMarkVideo[1] = mnuMarkVideo1;
            mnuMarkVideo[2] = mnuMarkVideo2;

        }
        private void InitializemnuPOSReplayRegister()
        {
            mnuPOSReplayRegister = new ToolStripMenuItem[1];
            mnuPOSReplayRegister[0] = mnuPOSRegister;
        }

        /// <summary>
        /// Overwrites the designer placeholder text. The search receipt and search IDX entries are
        /// absent here because their visibility methods build their text themselves.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            mnuPOSCopy.Text = Languages.GetLanString(nameof(Languages.IDS_COPY_LINE));
            mnuResetColumnOrder.Text = Languages.GetLanString(nameof(Languages.IDS_RESET_COLUMN_ORDER));
            mnuResetColumnWidths.Text = Languages.GetLanString(nameof(Languages.IDS_RESET_COLUMN_WIDTHS));
            mnuBasicResetColumnOrder.Text = Languages.GetLanString(nameof(Languages.IDS_RESET_COLUMN_ORDER));
            mnuBasicResetColumnWidths.Text = Languages.GetLanString(nameof(Languages.IDS_RESET_COLUMN_WIDTHS));
            mnuPOSExport.Text = Languages.GetLanString(nameof(Languages.IDS_EXPORT));
            mnuPOSPrint.Text = Languages.GetLanString(nameof(Languages.IDS_PRINT));
            mnuQuickSearch.Text = Languages.GetLanString(nameof(Languages.IDS_QUICKSEARCH));
            mnuSearchOneMins.Text = Languages.GetLanString(nameof(Languages.IDS_ONEMINUTE));
            mnuSearchFiveMins.Text = Languages.GetLanString(nameof(Languages.IDS_FIVEMINUTES));
            mnuSearchTenMins.Text = Languages.GetLanString(nameof(Languages.IDS_TENMINUTES));
            mnuInstanlySearch.Text = Languages.GetLanString(nameof(Languages.IDS_INSTANT_REPLAY));
            mnuMarkVideoRegion.Text = Languages.GetLanString(nameof(Languages.IDS_MARK_VIDEO_REGION));
            mnuPOSPlaybackRegister.Text = "Playback Register";
            mnuPOSRegister.Text = "Register";

            // Each entry gets a string Tag of ten times its position plus one, so index 0 gets
            // "10" and text "+/- 10 " followed by the seconds word, index 1 gets "20", and index 2
            // gets "30".
            for (int index = 0, loopTo = mnuMarkVideo.Length - 1; index <= loopTo; index++)
            {
                mnuMarkVideo[index].Tag = ((index + 1) * 10).ToString();
                mnuMarkVideo[index].Text = "+/- " + Convert.ToString(mnuMarkVideo[index].Tag) + " " + Languages.GetLanString(nameof(Languages.IDS_SECONDS));
            }

            mnuEmail.Text = Languages.GetLanString(nameof(Languages.IDS_EMAIL));
            mnuEmailBMP.Text = Languages.GetLanString(nameof(Languages.IDS_BMP_WITH_POS_DATA));
            mnuEmailJPG.Text = Languages.GetLanString(nameof(Languages.IDS_JPG_WITH_POS_DATA));
            mnuEmailData.Text = Languages.GetLanString(nameof(Languages.IDS_POS_REPORT_ONLY));
        }

        /// <summary>
        /// Both mark-video items and the register item share one handler each, and that handler
        /// tells them apart by sender. Both basic reset items route to the same events as the main
        /// reset items.
        /// </summary>
        void InitializeEvents()
        {
            mnuPOSCopy.Click += MnuPOSCopy_Click;
            mnuResetColumnOrder.Click += MnuResetColumnOrder_Click;
            mnuResetColumnWidths.Click += MnuResetColumnWidths_Click;
            mnuPOSExport.Click += MnuPOSExport_Click;
            mnuPOSPrint.Click += MnuPOSPrint_Click;
            mnuMarkVideo0.Click += MnuMarkVideo_Click;
            mnuMarkVideo1.Click += MnuMarkVideo_Click;
            mnuMarkVideo2.Click += MnuMarkVideo_Click;
            mnuPOSSearchReceipt.Click += MnuPOSSearchReceipt_Click;
            mnuPOSSearchIDX.Click += MnuPOSSearchIDX_Click;
            mnuSearchOneMins.Click += MnuSearchOneMins_Click;
            mnuSearchFiveMins.Click += MnuSearchFiveMins_Click;
            mnuSearchTenMins.Click += MnuSearchTenMins_Click;
            mnuInstanlySearch.Click += MnuInstanlySearch_Click;
            mnuPOSRegister.Click += MnuPOSRegister_Click;
            mnuBasicResetColumnOrder.Click += MnuBasicResetColumnOrder_Click;
            mnuBasicResetColumnWidths.Click += MnuBasicResetColumnWidths_Click;
        }

        public void MenuMarkVideoVisible(bool isShow) => mnuMarkVideoRegion.Visible = isShow;

        /// <summary>
        /// The text is rebuilt from the base string on every call, so repeated captions never pile
        /// up. A null or empty caption gives the plain text, and caption "A" gives the base text
        /// with "(A)" appended and no space between.
        /// </summary>
        public void MenuPOSSearchReceiptVisible(bool isShow, string caption = "")
        {
            mnuPOSSearchReceipt.Visible = isShow;
            string menuText = Languages.GetLanString(nameof(Languages.IDS_SEARCH_FOR_RECEIPT));
            if (!string.IsNullOrEmpty(caption))
            {
                menuText += $"({caption})";
            }
            mnuPOSSearchReceipt.Text = menuText;
        }

        /// <summary>
        /// Builds its text the same way as MenuPOSSearchReceiptVisible, from the IDX search string
        /// and an optional parenthesized caption.
        /// </summary>
        public void MenuPOSSearchIDXVisible(bool isShow, string caption = "")
        {
            mnuPOSSearchIDX.Visible = isShow;

            string menuText = Languages.GetLanString(nameof(Languages.IDS_SEARCH_FOR_IDX));
            if (!string.IsNullOrEmpty(caption))
            {
                menuText += $"({caption})";
            }
            mnuPOSSearchIDX.Text = menuText;
        }

        /// <summary>
        /// Each of these one-line handlers discards the sender and arguments and raises its event
        /// only when it has subscribers.
        /// </summary>
        public void MnuPOSCopy_Click(object eventSender, EventArgs eventArgs) => MnuPOSCopyClick?.Invoke();

        public void MnuResetColumnOrder_Click(object eventSender, EventArgs eventArgs) => MnuResetColumnOrderClick?.Invoke();

        public void MnuResetColumnWidths_Click(object eventSender, EventArgs eventArgs) => MnuResetColumnWidthsClick?.Invoke();

        public void MnuPOSExport_Click(object eventSender, EventArgs eventArgs) => MnuPOSExportDataOnlyClick?.Invoke();

        public void MnuPOSPrint_Click(object eventSender, EventArgs eventArgs) => MnuPOSPrintClick?.Invoke();

        /// <summary>
        /// The index is the sender's position in mnuMarkVideo, from 0 to 2, and not its Tag value.
        /// A sender not found in the array gives -1.
        /// </summary>
        public void MnuMarkVideo_Click(object eventSender, EventArgs eventArgs)
        {
            int index = Array.IndexOf(mnuMarkVideo, eventSender);
            MnuMarkVideoClick?.Invoke(index);
        }

        public void MnuPOSSearchReceipt_Click(object eventSender, EventArgs eventArgs) => MnuPOSSearchReceiptClick?.Invoke();

        public void MnuPOSSearchIDX_Click(object eventSender, EventArgs eventArgs) => MnuPOSSearchIDXClick?.Invoke();

        public void MnuVPOSEmailBMP_Click(object eventSender, EventArgs eventArgs) => MnuVPOSEmailBMPClick?.Invoke();

        public void MnuVPOSEmailData_Click(object eventSender, EventArgs eventArgs) => MnuVPOSEmailDataClick?.Invoke();

        public void MnuVPOSEmailJPG_Click(object eventSender, EventArgs eventArgs) => MnuVPOSEmailJPGClick?.Invoke();

        public void MnuSearchOneMins_Click(object eventSender, EventArgs eventArgs) => MnuSearchOneMinClick?.Invoke();

        public void MnuSearchFiveMins_Click(object eventSender, EventArgs eventArgs) => MnuSearchFiveMinsClick?.Invoke();

        public void MnuSearchTenMins_Click(object eventSender, EventArgs eventArgs) => MnuSearchTenMinsClick?.Invoke();

        public void MnuInstanlySearch_Click(object eventSender, EventArgs eventArgs) => MnuInstantlyReplayClick?.Invoke();

        /// <summary>
        /// Raises the same event as the main reset-order entry, so subscribers cannot tell which
        /// entry was used.
        /// </summary>
        public void MnuBasicResetColumnOrder_Click(object eventSender, EventArgs eventArgs) => MnuResetColumnOrderClick?.Invoke();

        public void MnuBasicResetColumnWidths_Click(object eventSender, EventArgs eventArgs) => MnuResetColumnWidthsClick?.Invoke();

        /// <summary>
        /// mnuPOSRegister, the only element, yields index 0, and any other sender yields -1.
        /// </summary>
        public void MnuPOSRegister_Click(object eventSender, EventArgs eventArgs)
        {
            int index = Array.IndexOf(mnuPOSReplayRegister, eventSender);
            MnuPOSRegisterClick?.Invoke(index);
        }


        public delegate void MenuPOSCopyClickHandler();

        public delegate void MenuResetColumnOrderClickHandler();

        public delegate void MenuResetColumnWidthsClickHandler();

        public delegate void MenuPOSExportClickHandler();

        public delegate void MenuPOSPrintClickHandler();

        public delegate void mnuMarkVideoClickHandler(int Index);

        public delegate void MenuPOSSearchReceiptClickHandler();

        public delegate void MenuPOSSearchIDXClickHandler();

        public delegate void MenuPOSSearchOneMinClickHander();

        public delegate void MenuPOSSearchFiveMinsClickHander();

        public delegate void MenuPOSSearchTenMinsClickHander();

        public delegate void MenuPOSInstantlyReplayHandler();

        public delegate void MenuVPOSEmailBMPClickHandler();

        public delegate void MenuVPOSEmailDataClickHandler();

        public delegate void MenuVPOSEmailJPGClickHandler();

        public delegate void MenuPOSRegisterClickHandler(int Index);


        #region Control Designer

        /// <summary>
        /// Disposes the container's components only on explicit disposal and then always defers to
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates every item, nests the submenus (three mark-video entries, three email entries,
        /// four quick-search entries, one register entry) and adds twelve top-level entries in
        /// display order. Layout is suspended while items are added, and the basic submenu starts
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            mnuPOSPopup = new ToolStripMenuItem();
            mnuPOSCopy = new ToolStripMenuItem();
            mnuPOSExport = new ToolStripMenuItem();
            mnuPOSPrint = new ToolStripMenuItem();
            mnuMarkVideoRegion = new ToolStripMenuItem();
            mnuMarkVideo0 = new ToolStripMenuItem();
            mnuMarkVideo1 = new ToolStripMenuItem();
            mnuMarkVideo2 = new ToolStripMenuItem();
            mnuPOSSearchReceipt = new ToolStripMenuItem();
            mnuPOSSearchIDX = new ToolStripMenuItem();
            mnuResetColumnOrder = new ToolStripMenuItem();
            mnuEmail = new ToolStripMenuItem();
            mnuEmailBMP = new ToolStripMenuItem();
            mnuEmailData = new ToolStripMenuItem();
            mnuEmailJPG = new ToolStripMenuItem();
            mnuQuickSearch = new ToolStripMenuItem();
            mnuSearchOneMins = new ToolStripMenuItem();
            mnuSearchFiveMins = new ToolStripMenuItem();
            mnuSearchTenMins = new ToolStripMenuItem();
            mnuInstanlySearch = new ToolStripMenuItem();
            mnuPOSPlaybackRegister = new ToolStripMenuItem();
            mnuPOSRegister = new ToolStripMenuItem();
            mnuResetColumnWidths = new ToolStripMenuItem();
            mnuBasicPopup = new ToolStripMenuItem();
            mnuBasicResetColumnOrder = new ToolStripMenuItem();
            mnuBasicResetColumnWidths = new ToolStripMenuItem();
            SuspendLayout();
            // 
            // mnuPOSPopup
            // 
            mnuPOSPopup.Name = "mnuPOSPopup";
            mnuPOSPopup.Size = new System.Drawing.Size(156, 22);
            mnuPOSPopup.Text = "mnuPOSPopup";
            // 
            // mnuPOSCopy
            // 
            mnuPOSCopy.Name = "mnuPOSCopy";
            mnuPOSCopy.Size = new System.Drawing.Size(198, 22);
            mnuPOSCopy.Text = "Copy";
            // 
            // mnuPOSExport
            // 
            mnuPOSExport.Name = "mnuPOSExport";
            mnuPOSExport.Size = new System.Drawing.Size(198, 22);
            mnuPOSExport.Text = "Export";
            // 
            // mnuPOSPrint
            // 
            mnuPOSPrint.Name = "mnuPOSPrint";
            mnuPOSPrint.Size = new System.Drawing.Size(198, 22);
            mnuPOSPrint.Text = "Print";
            // 
            // mnuMarkVideoRegion
            // 
            mnuMarkVideoRegion.DropDownItems.AddRange(new ToolStripItem[] { mnuMarkVideo0, mnuMarkVideo1, mnuMarkVideo2 });
            mnuMarkVideoRegion.Name = "mnuMarkVideoRegion";
            mnuMarkVideoRegion.Size = new System.Drawing.Size(198, 22);
            mnuMarkVideoRegion.Text = "_Mark Video Region";
            // 
            // mnuMarkVideo0
            // 
            mnuMarkVideo0.Name = "mnuMarkVideo0";
            mnuMarkVideo0.Size = new System.Drawing.Size(91, 22);
            mnuMarkVideo0.Text = "+/-";
            // 
            // mnuMarkVideo1
            // 
            mnuMarkVideo1.Name = "mnuMarkVideo1";
            mnuMarkVideo1.Size = new System.Drawing.Size(91, 22);
            mnuMarkVideo1.Text = "+/-";
            // 
            // mnuMarkVideo2
            // 
            mnuMarkVideo2.Name = "mnuMarkVideo2";
            mnuMarkVideo2.Size = new System.Drawing.Size(91, 22);
            mnuMarkVideo2.Text = "+/-";
            // 
            // mnuPOSSearchReceipt
            // 
            mnuPOSSearchReceipt.Name = "mnuPOSSearchReceipt";
            mnuPOSSearchReceipt.Size = new System.Drawing.Size(198, 22);
            mnuPOSSearchReceipt.Text = "Search for Receipt";
            // 
            // mnuPOSSearchIDX
            // 
            mnuPOSSearchIDX.Font = new System.Drawing.Font("Tahoma", 9F);
            mnuPOSSearchIDX.Name = "mnuPOSSearchIDX";
            mnuPOSSearchIDX.Size = new System.Drawing.Size(198, 22);
            mnuPOSSearchIDX.Text = "_Search for IDX";
            // 
            // mnuResetColumnOrder
            // 
            mnuResetColumnOrder.Name = "mnuResetColumnOrder";
            mnuResetColumnOrder.Size = new System.Drawing.Size(198, 22);
            mnuResetColumnOrder.Text = "_Reset Column Order";
            // 
            // mnuEmail
            // 
            mnuEmail.DropDownItems.AddRange(new ToolStripItem[] { mnuEmailBMP, mnuEmailData, mnuEmailJPG });
            mnuEmail.Name = "mnuEmail";
            mnuEmail.Size = new System.Drawing.Size(198, 22);
            mnuEmail.Text = "_Email";
            // 
            // mnuEmailBMP
            // 
            mnuEmailBMP.Name = "mnuEmailBMP";
            mnuEmailBMP.Size = new System.Drawing.Size(198, 22);
            mnuEmailBMP.Text = "_E-Mail BMP Still";
            // 
            // mnuEmailData
            // 
            mnuEmailData.Name = "mnuEmailData";
            mnuEmailData.Size = new System.Drawing.Size(198, 22);
            mnuEmailData.Text = "_E-Mail Data Only";
            // 
            // mnuEmailJPG
            // 
            mnuEmailJPG.Name = "mnuEmailJPG";
            mnuEmailJPG.Size = new System.Drawing.Size(198, 22);
            mnuEmailJPG.Text = "_E-Mail JPG Still";
            // 
            // mnuQuickSearch
            // 
            mnuQuickSearch.DropDownItems.AddRange(new ToolStripItem[] { mnuSearchOneMins, mnuSearchFiveMins, mnuSearchTenMins, mnuInstanlySearch });
            mnuQuickSearch.Name = "mnuQuickSearch";
            mnuQuickSearch.Size = new System.Drawing.Size(198, 22);
            // 
            // mnuSearchOneMins
            // 
            mnuSearchOneMins.Name = "mnuSearchOneMins";
            mnuSearchOneMins.Size = new System.Drawing.Size(67, 22);
            // 
            // mnuSearchFiveMins
            // 
            mnuSearchFiveMins.Name = "mnuSearchFiveMins";
            mnuSearchFiveMins.Size = new System.Drawing.Size(67, 22);
            // 
            // mnuSearchTenMins
            // 
            mnuSearchTenMins.Name = "mnuSearchTenMins";
            mnuSearchTenMins.Size = new System.Drawing.Size(67, 22);
            // 
            // mnuInstanlySearch
            // 
            mnuInstanlySearch.Name = "mnuInstanlySearch";
            mnuInstanlySearch.Size = new System.Drawing.Size(67, 22);
            // 
            // mnuPOSPlaybackRegister
            // 
            mnuPOSPlaybackRegister.DropDownItems.AddRange(new ToolStripItem[] { mnuPOSRegister });
            mnuPOSPlaybackRegister.Name = "mnuPOSPlaybackRegister";
            mnuPOSPlaybackRegister.Size = new System.Drawing.Size(198, 22);
            // 
            // mnuPOSRegister
            // 
            mnuPOSRegister.Name = "mnuPOSRegister";
            mnuPOSRegister.Size = new System.Drawing.Size(67, 22);
            // 
            // mnuResetColumnWidths
            // 
            mnuResetColumnWidths.Name = "mnuResetColumnWidths";
            mnuResetColumnWidths.Size = new System.Drawing.Size(198, 22);
            mnuResetColumnWidths.Text = "_Reset Column Widths";
            // 
            // mnuBasicPopup
            // 
            mnuBasicPopup.DropDownItems.AddRange(new ToolStripItem[] { mnuBasicResetColumnOrder, mnuBasicResetColumnWidths });
            mnuBasicPopup.Name = "mnuBasicPopup";
            mnuBasicPopup.Size = new System.Drawing.Size(198, 22);
            mnuBasicPopup.Text = "mnuBasicPopup";
            mnuBasicPopup.Visible = false;
            // 
            // mnuBasicResetColumnOrder
            // 
            mnuBasicResetColumnOrder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            mnuBasicResetColumnOrder.Name = "mnuBasicResetColumnOrder";
            mnuBasicResetColumnOrder.Size = new System.Drawing.Size(198, 22);
            mnuBasicResetColumnOrder.Text = "_Reset Column Order";
            // 
            // mnuBasicResetColumnWidths
            // 
            mnuBasicResetColumnWidths.Font = new System.Drawing.Font("Tahoma", 9F);
            mnuBasicResetColumnWidths.Name = "mnuBasicResetColumnWidths";
            mnuBasicResetColumnWidths.Size = new System.Drawing.Size(198, 22);
            mnuBasicResetColumnWidths.Text = "_Reset Column Widths";
            // 
            // ContextMenuStripPOS
            // 
            Font = new System.Drawing.Font("Tahoma", 9F);
            Items.AddRange(new ToolStripItem[] { mnuPOSCopy, mnuPOSExport, mnuPOSPrint, mnuMarkVideoRegion, mnuPOSSearchReceipt, mnuPOSSearchIDX, mnuResetColumnOrder, mnuResetColumnWidths, mnuEmail, mnuQuickSearch, mnuPOSPlaybackRegister, mnuBasicPopup });
            ShowItemToolTips = false;
            Size = new System.Drawing.Size(199, 334);
            ResumeLayout(false);

        }
        #endregion

    }
}
