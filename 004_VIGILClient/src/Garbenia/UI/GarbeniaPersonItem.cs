/*
 * Displays one person as a selectable row with a name, a card number, a card status, a photo and a
 * suspend button, and reports clicks through two events. The CardStatus setter drives everything
 * status-related: the text it stores decides Active, which colors the status and shows or hides
 * the suspend button. The Picture setter decides whether the photo box holds the placeholder
 * image. Photo clicks are only raised while that placeholder is showing. Selection goes through
 * IGarbeniaItem and repaints the background.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Localization;

namespace VIGILClient.Garbenia.UI
{
    public partial class GarbeniaPersonItem : UserControl, IGarbeniaItem
    {
        /// <summary>
        /// One tooltip serves both the photo and the button. Each MouseEnter shows it on that
        /// control and each MouseLeave hides it there.
        /// </summary>
        private readonly ToolTip tooltip = new();

        private bool selected;

        private string? tooltipTextDownload;
        private string? tooltipTextSuspend;

        public event EventHandler? PictureClick;

        public event EventHandler? SuspendClick;

        public GarbeniaPersonItem()
        {
            this.InitializeComponent();
            this.LoadResourceString();
            // selected is still false here, so this always applies the button back color,
            // replacing the designer's white.
            this.BackColor = this.selected
                ? Vigil.Theme.Drawing.ThemePaint.SelectedColor.Normal()
                : Vigil.Theme.Drawing.ThemePaint.BackColor.Button.Normal();
            // Starting on the placeholder makes Picture_Click's reference check pass, so
            // PictureClick can fire before any photo is set.
            this.picture.Image = this.picture.InitialImage;
        }

        private void LoadResourceString()
        {
            this.lblCardNo.Text = Languages.GetLanString("IDS_GARBENIA_CARD_NUMBER") + ":";
            this.lblStatus.Text = Languages.GetLanString("IDS_GARBENIA_CARD_STATUS") + ":";

            this.tooltipTextDownload = Languages.GetLanString("IDS_CLICK_TO_DOWNLOAD");
            this.tooltipTextSuspend = Languages.GetLanString("IDS_GARBENIA_SUSPEND");
        }

        public string? Id { get; set; }

        public string PersonName
        {
            get => this.lblName.Text;
            set => this.lblName.Text = value;
        }

        public string CardNumber
        {
            get => this.lblCardNoValue.Text;
            set => this.lblCardNoValue.Text = value;
        }

        public string CardStatus
        {
            get => this.lblStatusValue.Text;
            set
            {
                this.lblStatusValue.Text = value;
                // Active reads the label text written just above, so the text must be set first or
                // the color and button would follow the old status.
                this.lblStatusValue.ForeColor = Active ? Color.LimeGreen : Color.Red;
                this.btnSuspend.Visible = Active;
            }
        }

        /// <summary>
        /// An exact, case-sensitive match: "active" or "Suspended" both give false.
        /// </summary>
        public bool Active => this.lblStatusValue.Text == "Active";

        public Image Picture
        {
            get => this.picture.Image;
            set
            {
                // Null restores the placeholder and the hand cursor, so clicking can raise
                // PictureClick again.
                if (value == null)
                {
                    this.picture.Image = this.picture.InitialImage;
                    this.picture.Cursor = Cursors.Hand;
                }
                else
                {
                    this.picture.Image = value;
                    this.picture.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// The explicit interface implementation repaints the background whenever selection
        /// changes, so callers must go through IGarbeniaItem.
        /// </summary>
        bool IGarbeniaItem.Selected
        {
            get => this.selected;
            set
            {
                this.selected = value;
                this.BackColor = this.selected
                    ? Vigil.Theme.Drawing.ThemePaint.SelectedColor.Normal()
                    : Vigil.Theme.Drawing.ThemePaint.BackColor.Button.Normal();
            }
        }

        /// <summary>
        /// The separator line sits in the last row of the main layout, so its bottom edge is the
        /// height the content needs.
        /// </summary>
        int IGarbeniaItem.IdealHeight => this.line.Bottom;

        private void Picture_Click(object sender, EventArgs e)
        {
            // This is a reference comparison. Once any real image is assigned, clicks are ignored
            // until null is set again.
            if ((this.PictureClick != null) && (this.picture.Image == this.picture.InitialImage))
            {
                this.PictureClick.Invoke(this, new EventArgs());
            }
        }

        private void Picture_MouseEnter(object sender, EventArgs e)
        {
            this.tooltip.Show(this.tooltipTextDownload, this.picture);
        }

        private void Picture_MouseLeave(object sender, EventArgs e)
        {
            this.tooltip.Hide(this.picture);
        }

        private void BtnSuspend_Click(object sender, EventArgs e)
        {
            if (this.SuspendClick != null && Active)
            {
                this.SuspendClick.Invoke(this, new EventArgs());
            }
        }

        private void BtnSuspend_MouseEnter(object sender, EventArgs e)
        {
            this.tooltip.Show(this.tooltipTextSuspend, this.btnSuspend);
        }

        private void BtnSuspend_MouseLeave(object sender, EventArgs e)
        {
            this.tooltip.Hide(this.btnSuspend);
        }
    }
}
