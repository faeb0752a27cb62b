/*
 * A progress bar that draws its percentage as dark red text, centred over the bar, after each
 * paint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.ServerDiagnostics.BandwidthTest
{
    public class PercentProgressBar : ProgressBar
    {
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // 0x0f is WM_PAINT, and the text is drawn after the base paint so it sits on top. The
            // percentage uses integer maths: Value 50, Minimum 0 and Maximum 200 give "25%".
            if (m.Msg == 0x0f)
                if (Value - Minimum >= 0)

                {
                    using (Graphics g = CreateGraphics())
                    {
                        string text = ((Value - Minimum) * 100 / Maximum).ToString() + "%";
                        var format = new StringFormat();
                        format.Alignment = format.LineAlignment = StringAlignment.Center;
                        var brush = new SolidBrush(Color.DarkRed);
                        g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                        g.DrawString(text, SystemFonts.DefaultFont, brush, ClientRectangle, format);
                    }
                }
        }
    }
}
