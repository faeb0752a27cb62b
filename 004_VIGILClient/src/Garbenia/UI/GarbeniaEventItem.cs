/*
 * Shows one door-access event as labelled fields, with Live, Playback and Thumbnail buttons beside
 * them. Callers fill the public properties, and most of them write straight into the designer's
 * labels. The date setters also keep the DateTime, so the getters return it and never parse label
 * text. Alarmed and the Selected setter share one color rule for the event-type label, so they can
 * be set in any order. Button clicks are passed on as this control's own events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Localization;

namespace VIGILClient.Garbenia.UI
{
    public partial class GarbeniaEventItem : UserControl, IGarbeniaItem
    {
        public event EventHandler LiveClick;
        public event EventHandler PlaybackClick;
        public event EventHandler ThumbnailClick;
        private bool selected;
        private DateTime localDate;
        private DateTime doorDate;
        private bool alarmed;
        private bool hasCameras;
        private readonly ToolTip tooltip = new ToolTip();
        private string tooltipTextLive;
        private string toolTipTextPlayback;
        private string toolTipTextThumbnail;

        public GarbeniaEventItem()
        {
            InitializeComponent();
            LoadResourceString();

            // Selected is still false here, so every new item starts with the theme's button
            // background until IGarbeniaItem.Selected repaints it.
            BackColor = (selected) ? Vigil.Theme.Drawing.ThemePaint.SelectedColor.Normal() : Vigil.Theme.Drawing.ThemePaint.BackColor.Button.Normal();
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with localized text plus a colon, and
        /// caches the three tooltip strings that the MouseEnter handlers show.
        /// </summary>
        private void LoadResourceString()
        {
            lblLocalTime.Text = Languages.GetLanString("IDS_LOCAL_TIME", false) + ":";
            lblDoorTime.Text = Languages.GetLanString("IDS_DOOR_TIME", false) + ":";
            lblDoor.Text = Languages.GetLanString("IDS_GARBENIA_DOOR", false) + ":";
            lblName.Text = Languages.GetLanString("IDS_NAME", false) + ":";
            lblTo.Text = Languages.GetLanString("IDS_TO", false) + ":";
            lblEvent.Text = Languages.GetLanString("IDS_GARBENIA_EVENT", false) + ":";
            tooltipTextLive = Languages.GetLanString("IDS_EXTLIVEVIDEO", false);
            toolTipTextPlayback = Languages.GetLanString("IDS_EXTPLAYBACKVIDEO", false);
            toolTipTextThumbnail = Languages.GetLanString("IDS_THUMBNAILS", false);
        }

        /// <summary>
        /// Only stored for callers; no label shows it.
        /// </summary>
        public string DoorId { get; set; }
        
        public string DoorName
        {
            get
            {
                return lblDoorNameValue.Text;
            }
            set
            {
                lblDoorNameValue.Text = value;
            }
        }

        public string PersonName
        {
            get
            {
                return lblPersonNameValue.Text;
            }
            set
            {
                lblPersonNameValue.Text = value;
            }
        }

        public string ToZone
        {
            get
            {
                return lblToZoneValue.Text;
            }
            set
            {
                lblToZoneValue.Text = value;
            }
        }

        public string EventType
        {
            get
            {
                return lblEventTypeValue.Text;
            }
            set
            {
                lblEventTypeValue.Text = value;
            }
        }

        /// <summary>
        /// Stores the value and shows it with DateTime.ToString(), which uses the current culture's
        /// default date and time format.
        /// </summary>
        public DateTime LocalDate
        {
            get
            {
                return localDate;
            }
            set
            {
                localDate = value;
                lblLocalDateValue.Text = localDate.ToString();
            }
        }

        public DateTime DoorDate
        {
            get
            {
                return doorDate;
            }
            set
            {
                doorDate = value;
                lblDoorDateValue.Text = doorDate.ToString();
            }
        }

        /// <summary>
        /// A selected row uses lblName's color; otherwise the label is red when alarmed and
        /// DodgerBlue when not. For example, Alarmed=true on an unselected row gives red.
        /// </summary>
        public bool Alarmed
        {
            get
            {
                return alarmed;
            }
            set
            {
                alarmed = value;
                lblEventTypeValue.ForeColor = (selected) ? lblName.ForeColor : (alarmed) ? Color.Red : Color.DodgerBlue;
            }
        }

        /// <summary>
        /// Hides or shows all three buttons together; a FlowLayoutPanel lays out no invisible
        /// controls, so hidden buttons leave no gap.
        /// </summary>
        public bool HasCameras
        {
            get
            {
                return hasCameras;
            }
            set
            {
                hasCameras = value;
                btnLive.Visible = btnPlayback.Visible = btnThumbnail.Visible = value;
            }
        }

        /// <summary>
        /// Explicit interface member, reachable only through IGarbeniaItem; it repaints the
        /// background and applies the same color rule as Alarmed.
        /// </summary>
        bool IGarbeniaItem.Selected
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
                BackColor = (selected) ? Vigil.Theme.Drawing.ThemePaint.SelectedColor.Normal() : Vigil.Theme.Drawing.ThemePaint.BackColor.Button.Normal();
                lblEventTypeValue.ForeColor = (selected) ? lblName.ForeColor : (alarmed) ? Color.Red : Color.DodgerBlue;
            }
        }

        /// <summary>
        /// Bottom edge of the separator in the last table row, which is 80 in the designer layout
        /// (top 78 plus height 2).
        /// </summary>
        int IGarbeniaItem.IdealHeight => line.Bottom;

        /// <summary>
        /// Raises the event with this control as sender, so a subscriber can tell which row was
        /// clicked; with no subscriber nothing happens.
        /// </summary>
        private void BtnLive_Click(object sender, EventArgs e)
        {
            LiveClick?.Invoke(this, new EventArgs());
        }

        private void BtnPlayback_Click(object sender, EventArgs e)
        {
            PlaybackClick?.Invoke(this, new EventArgs());
        }

        private void BtnThumbnail_Click(object sender, EventArgs e)
        {
            ThumbnailClick?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// One ToolTip serves all three buttons: each MouseEnter shows its cached text and the
        /// matching MouseLeave hides it.
        /// </summary>
        private void BtnLive_MouseEnter(object sender, EventArgs e)
        {
            tooltip.Show(tooltipTextLive, btnLive);
        }

        private void BtnLive_MouseLeave(object sender, EventArgs e)
        {
            tooltip.Hide(btnLive);
        }

        private void BtnPlayback_MouseEnter(object sender, EventArgs e)
        {
            tooltip.Show(toolTipTextPlayback, btnPlayback);
        }

        private void BtnPlayback_MouseLeave(object sender, EventArgs e)
        {
            tooltip.Hide(btnPlayback);
        }

        private void BtnThumbnail_MouseEnter(object sender, EventArgs e)
        {
            tooltip.Show(toolTipTextThumbnail, btnThumbnail);
        }

        private void BtnThumbnail_MouseLeave(object sender, EventArgs e)
        {
            tooltip.Hide(btnThumbnail);
        }
    }
}
