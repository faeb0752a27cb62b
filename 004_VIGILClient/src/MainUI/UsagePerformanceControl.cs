/*
 * A label that paints itself as a usage bar: it fills the background, draws a bar in UsageBarColor
 * covering Value percent of the width, and centres the Text over the bar. Setting Value does not
 * invalidate the control, so the bar changes only on the next repaint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.MainUI
{
	public class UsagePerformanceControl : Label
	{
		private int _value;

		private IContainer components;

		[Browsable(true)]
		public int Value
		{
			get
			{
				return this._value;
			}
			set
			{
				this._value = value;
			}
		}

		[Browsable(true)]
		public Color UsageBarColor { get; set; }

		public UsagePerformanceControl()
		{
			this.InitializeComponent();
		}

		public UsagePerformanceControl(IContainer container)
		{
			// Registering with the container makes the control get disposed along with it.
			container.Add(this);
			this.InitializeComponent();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Brush backgroundBrush = new SolidBrush(base.BackColor))
			{
				e.Graphics.FillRectangle(backgroundBrush, base.ClientRectangle.Left, base.ClientRectangle.Top, base.ClientRectangle.Width, base.ClientRectangle.Height);
			}
			using (Brush foregroundBrush = new SolidBrush(UsageBarColor))
			{
				// Example: Value 40 on a 200-pixel-wide control gives an 80-pixel bar. Value is
				// not clamped to the range 0 to 100.
				e.Graphics.FillRectangle(foregroundBrush, base.ClientRectangle.Left, base.ClientRectangle.Top, (float)this.Value / 100f * (float)base.ClientRectangle.Width, base.ClientRectangle.Height);
			}
			using (Brush textBrush = new SolidBrush(base.ForeColor))
			{
				string textValue = this.Text;
				// Centred from the measured text size. Example: width 200 and text width 60 put
				// the text at x 70.
				e.Graphics.DrawString(textValue, this.Font, textBrush, (float)base.ClientRectangle.Width / 2f - (float)TextRenderer.MeasureText(textValue, this.Font).Width / 2f, (float)base.ClientRectangle.Height / 2f - (float)TextRenderer.MeasureText(textValue, this.Font).Height / 2f);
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

		private void InitializeComponent()
		{
			components = new Container();
		}
	}
}
