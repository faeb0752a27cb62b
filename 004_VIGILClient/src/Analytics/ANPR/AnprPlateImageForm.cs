/*
 * Shows one plate image in a small window at twice the image's size. When shown, the window is
 * centered on its owner's width one caption height below the owner's top. It is then clamped
 * inside the screen that overlaps the owner most.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.Analytics.ANPR
{
    public partial class AnprPlateImageForm : FormVigilBase
    {
        public AnprPlateImageForm()
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);
        }

        public Image Image
        {
            // Width and height are doubled and the picture box stretches the image, so a 65x36
            // image fills a 130x72 client area.
            set
            {
                picPlate.Image = value;
                picPlate.Size = new Size(value.Width * 2, value.Height * 2);
                ClientSize = picPlate.Size;
            }
        }
        protected override void LoadResourceStrings()
        {
            // Replaces the designer title with the localized plate caption.
            Text = Languages.GetLanString("IDS_PLATE");
        }

        private void EnsureVisible()
        {
            // Without an owner the window keeps its designer start position, centered on the
            // screen.
            if (Owner == null)
            {
                return;
            }
            Rectangle boundingRect = new(Owner.Left + (Owner.Width - Width) / 2, Owner.Top + SystemInformation.CaptionHeight, Width, Height);
            Screen mostIntersectedScreen = null;
            // The first screen is the starting candidate; a later one replaces it only when its
            // overlap area with the owner is strictly larger.
            foreach (var screen in Screen.AllScreens)
            {
                if (mostIntersectedScreen == null)
                {
                    mostIntersectedScreen = screen;
                    continue;
                }
                Rectangle mistBounds = Rectangle.Intersect(mostIntersectedScreen.Bounds, Owner.Bounds);
                Rectangle sBounds = Rectangle.Intersect(screen.Bounds, Owner.Bounds);
                if (sBounds.Width * sBounds.Height > mistBounds.Width * mistBounds.Height)
                {
                    mostIntersectedScreen = screen;
                }
            }
            if (mostIntersectedScreen != null)
            {
                // Clamps to the right edge first, then the left. On a 0 to 1920 screen, a 300 wide
                // window at x 1800 moves to 1620, and a window wider than the screen lines up with
                // the screen's left edge.
                boundingRect.X = Math.Max(Math.Min(mostIntersectedScreen.Bounds.Right - boundingRect.Width, boundingRect.X), mostIntersectedScreen.Bounds.Left);
                boundingRect.Y = Math.Max(Math.Min(mostIntersectedScreen.Bounds.Bottom - boundingRect.Height, boundingRect.Top), mostIntersectedScreen.Bounds.Top);
            }
            Location = boundingRect.Location;
        }

        private void AnprPlateImageForm_Shown(object sender, EventArgs e)
        {
            EnsureVisible();
        }
    }
}
