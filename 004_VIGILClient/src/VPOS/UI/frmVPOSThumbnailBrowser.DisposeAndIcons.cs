/*
 * Disposes the designer components and each pre-created Thumbnail control, first detaching the
 * Redraw, Click and DoubleClick handlers the constructor attached to it. When resource icons load,
 * it also applies the themed icons and the collapse-bar colours.
 */
using Vigil.Theme;
using Vigil.Theme.Drawing;

namespace VIGILClient.VPOS.UI
{
	partial class frmVPOSThumbnailBrowser
	{
		protected override void Dispose(bool disposing)
		{
			if (!this.IsDisposed)
			{
				if (disposing && components != null)
				{
					components.Dispose();
					components = null;
				}

				// Walks backwards because disposing a child removes it from the container, which
				// would shift the indexes of any children after it.
				for (var i = thumbnailsContainer.Controls.Count - 1; i >= 0; i--)
				{
					if (null != thumbnailsContainer.Controls[i])
					{
						if (thumbnailsContainer.Controls[i] is Thumbnail thumbnail)
						{
							thumbnail.Redraw -= Thumbnail_Redraw;
							thumbnail.Click -= this.Thumbnail_Click;
							thumbnail.DoubleClick -= Thumbnail_DoubleClick;

							thumbnail.Dispose();
							thumbnail = null;
						}
					}
				}

				// Guarded by IsDisposed, so a second Dispose call neither repeats the cleanup nor
				// reaches the base class.
				base.Dispose(disposing);
			}

		}

		protected override void LoadResourceIcons()
		{
			// This automatically loads themed icons
			VigilThemeManager.LoadResourceIconsForImageList(ref ilsCollapse);

			// Load theme-specific icons

			Icon = VigilThemeManager.LoadResourceIcon(base.Icon, "thumbnailbrowser_ico");

			panel2.BackColor = ClassicThemePaint.CollapseButtonBackColor;
			panel3.BackColor = ClassicThemePaint.CollapseButtonBackColor;
			btnCollapse.BackColor = ClassicThemePaint.CollapseButtonBackColor;
			lblThumbnail.BackColor = ClassicThemePaint.CollapseButtonBackColor;
			lblReport.BackColor = ClassicThemePaint.CollapseButtonBackColor;
			lblThumbnail.ForeColor = System.Drawing.Color.Black;
			lblReport.ForeColor = System.Drawing.Color.Black;
		}
	}
}
