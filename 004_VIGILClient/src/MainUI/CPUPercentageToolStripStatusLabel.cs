/*
 * A status-strip label that draws a horizontal bar after its caption text and image, filled in
 * proportion to CpuUsagePercentage, with the rounded-up percent centred on it. Setting the
 * percentage calls Invalidate only when the value moves by more than 0.001, which makes OnPaint
 * run again. OnPaint measures the caption and the image to find where the bar starts, and mirrors
 * the layout when RightToLeft is set. In the dark theme it replaces the bar background colour and
 * uses a light text colour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.MainUI
{
	internal class CPUPercentageToolStripStatusLabel : ToolStripStatusLabel
	{
		/// <summary>
		/// Treated as a percent: OnPaint divides it by 100 to get the filled fraction of the bar.
		/// </summary>
		private float _CpuUsagePercentage;

		public float CpuUsagePercentage
		{
			get => _CpuUsagePercentage;
			set
			{
				//If the percent has changed, repaint
				if (Math.Abs(_CpuUsagePercentage - value) > 0.001)
				{
					// Changes within the 0.001 tolerance are dropped rather than stored, so the
					// stored value can differ from the last assignment by up to that amount.
					_CpuUsagePercentage = value;
					Invalidate();
				}
			}
		}

		[Browsable(true)]
		public Color CpuUsageBarColor { get; set; }

		/// <summary>
		/// The constructor does not set this, so it stays Color.Empty until a caller assigns it. In
		/// the dark theme OnPaint overwrites it on every paint.
		/// </summary>
		[Browsable(true)]
		public Color CpuBarBackColor { get; set; }

		/// <summary>
		/// When false, only the empty background is drawn, with no fill and no number.
		/// </summary>
		public bool IsShowProgressValue { get; set; }

		public CPUPercentageToolStripStatusLabel()
		{
			BackColor = SystemColors.Control;
			CpuUsageBarColor = Color.DarkCyan;
			IsShowProgressValue = true;
			Text = "CPU Usage (Click for Details) :";
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The caption is measured with one trailing space so the bar starts a space after the
			// text; the image width is added to this as the bar's left offset.
			Size emptySize = TextRenderer.MeasureText(Text.Trim()+ " ", Font);
			Size iconSize = Image != null ? Image.Size : new Size(0, 0);

			if (Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Dark)
			{
				this.CpuBarBackColor = Color.FromArgb(20, 21, 27);
			}

			if (RightToLeft == RightToLeft.No)
			{
				//Paint unfilled rectangle
				using (Brush bgBrush = new SolidBrush(CpuBarBackColor))
				{
					// Example: ContentRectangle.Width 200, caption 100, no image gives a
					// background from x=100 that is 98 wide.
					e.Graphics.FillRectangle(bgBrush, emptySize.Width + iconSize.Width, ContentRectangle.Top + 1,
						ContentRectangle.Width - emptySize.Width - iconSize.Width - 2, ContentRectangle.Height - 3);
				}

				if (IsShowProgressValue)
				{
					using (Brush progressBrush = new SolidBrush(CpuUsageBarColor))
					{
						// Same example at 42.5%: Ceiling(0.425*100)=43, minus 2 gives a fill 41
						// wide, starting where the background starts.
						e.Graphics.FillRectangle(progressBrush, emptySize.Width + iconSize.Width, ContentRectangle.Top + 1,
							(int)Math.Ceiling(_CpuUsagePercentage / 100 * (ContentRectangle.Width - emptySize.Width - iconSize.Width)) - 2, ContentRectangle.Height - 3);
					}
					using (Brush fontBrush = new SolidBrush(Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Dark ? Color.FromArgb(230, 230, 230) : ForeColor))
					{
						// Ceiling rounds up, so 0.1% shows as 1%.
						string cpuPercentText = ((int)Math.Ceiling(_CpuUsagePercentage)) + "%";
						// X is the middle of the bar area minus half the text width. Y centres on
						// ContentRectangle.Height alone, with no Top offset.
						e.Graphics.DrawString(cpuPercentText, Font, fontBrush,
							emptySize.Width + iconSize.Width + ((float)ContentRectangle.Width - emptySize.Width - iconSize.Width) / 2 -
							TextRenderer.MeasureText(cpuPercentText, Font).Width / 2f,
							ContentRectangle.Height / 2f -
							TextRenderer.MeasureText(cpuPercentText, Font).Height / 2f);
					}
				}
			}
			else
			{
				using (Brush bgBrush = new SolidBrush(CpuBarBackColor))
				{
					// Mirrored layout: the bar starts at x=0 with the same width as in
					// left-to-right, leaving the caption on the right.
					e.Graphics.FillRectangle(bgBrush, 0, ContentRectangle.Top + 1, ContentRectangle.Width - emptySize.Width - iconSize.Width - 2, ContentRectangle.Height - 3);
				}

				if (IsShowProgressValue)
				{
					using (Brush progressBrush = new SolidBrush(CpuUsageBarColor))
					{
						// The fill is right-aligned: its x is the bar's right edge minus the
						// filled width, so it grows leftward.
						e.Graphics.FillRectangle(progressBrush, ContentRectangle.Width - emptySize.Width - iconSize.Width - 2 -
							(int)Math.Ceiling(_CpuUsagePercentage / 100 * (ContentRectangle.Width - emptySize.Width - iconSize.Width)), ContentRectangle.Top + 1,
							(int)Math.Ceiling(_CpuUsagePercentage / 100 * (ContentRectangle.Width - emptySize.Width - iconSize.Width)) - 2, ContentRectangle.Height - 3);
					}
					using (Brush fontBrush = new SolidBrush(Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Dark ? Color.FromArgb(230, 230, 230) : ForeColor))
					{
						string cpuPercentText = ((int)Math.Ceiling(_CpuUsagePercentage)) + "%";
						e.Graphics.DrawString(cpuPercentText, Font, fontBrush,
							((float)ContentRectangle.Width - emptySize.Width - iconSize.Width) / 2 -
							TextRenderer.MeasureText(cpuPercentText, Font).Width / 2f,
							ContentRectangle.Height / 2f -
							TextRenderer.MeasureText(cpuPercentText, Font).Height / 2f);
					}
				}
			}
		}
	}
}
