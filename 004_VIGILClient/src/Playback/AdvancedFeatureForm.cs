/*
 * Base form for floating playback feature windows. Unless AutoBringToFrontEnabled is off, it
 * brings itself to the front when its frame is activated or when the mouse moves over one of its
 * child windows, detected by an application-wide message filter. When the caption is too wide for
 * the title bar, it shows the full text as a tooltip on an anchor control. The caption itself is
 * composed from BaseCaption and SubCaption. AdvancedFeatureFormMove pulls the window back inside
 * the main form's bounds.
 */
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.PInvoke;

namespace VIGILClient.Playback
{
    public class AdvancedFeatureForm : FormVigilBase
    {
        public bool AutoBringToFrontEnabled { get; set; }
        
        private readonly MouseFilter mouseFilter;
        private readonly ToolTip tooltip = new ToolTip();                       
        /// <summary>
        /// Control added to the form only to give the tooltip a position to show against.
        /// </summary>
        private readonly Control tooltipAnchor = new Control();

        private string baseCaption;
        private string subCaption;
        
        public string BaseCaption
        {
            get { return baseCaption;}
            set
            {
                baseCaption = value;
                
                RefreshCaption();
            }
        }

        public string SubCaption
        {
            get { return subCaption; }
            set
            {
                subCaption = value;
                
                RefreshCaption();
            }
        }

        public AdvancedFeatureForm()
        {
            mouseFilter = new MouseFilter(this);            
            // The filter is registered per instance and removed in Dispose; otherwise the
            // application would keep a filter that calls into a disposed form.
            Application.AddMessageFilter(mouseFilter);

            AutoBringToFrontEnabled = true;

            Controls.Add(tooltipAnchor);            
        }
        
        protected override void Dispose(bool disposing)
        {
            Application.RemoveMessageFilter(mouseFilter);

            base.Dispose(disposing);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == Win32.WM_NCACTIVATE)
            {
                if (AutoBringToFrontEnabled)
                    BringToFront();
                if (string.IsNullOrEmpty(tooltip.GetToolTip(tooltipAnchor)))
                {
                    // Shown only when the measured caption is wider than the form minus one
                    // caption-button width; it appears two caption heights above the anchor.
                    if (TextRenderer.MeasureText(Text, Font).Width > Width - SystemInformation.CaptionButtonSize.Width)
                        tooltip.Show(Text, tooltipAnchor, 0, -(SystemInformation.CaptionHeight * 2));
                }
            } 
            else if (m.Msg == 0x02A2) // WM_NCMOUSELEAVE
            {
                // Leaving the non-client area hides the caption tooltip again.
                tooltip.Hide(tooltipAnchor);
            }
        }

        /// <summary>
        /// For example, base "Search" with sub "Cam 2" gives "Search (Cam 2)"; an empty sub caption
        /// leaves only the base text.
        /// </summary>
        private void RefreshCaption()
        {
            Text = baseCaption;
            if (!string.IsNullOrEmpty(subCaption))
                Text += " (" + subCaption + ")";
        }

        private class MouseFilter : IMessageFilter
        {
            readonly AdvancedFeatureForm form;

            public MouseFilter(AdvancedFeatureForm form)
            {
                this.form = form;
            }

            /// <summary>
            /// Returning false lets every message continue to its target; the filter only watches
            /// for mouse moves into the form's child windows.
            /// </summary>
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg == Win32.WM_MOUSEMOVE)
                {
                    if (form.AutoBringToFrontEnabled)
                        if (Win32.IsChild(form.Handle.ToInt32(), m.HWnd.ToInt32()) != 0)
                            form.BringToFront();
                }
                
                return false;
            }
        }

        /// <summary>
        /// Clamps the window into the main form's rectangle with a 5-pixel margin and does nothing
        /// while the main form is minimized. For example, with the main form at x 0 and width 1000
        /// and this window at Left 800 with width 300, Right is 1100, so newLeft becomes 1000 - 300
        /// - 5 = 695. Each check uses the original position; the left check runs after the right
        /// one and the bottom check after the top one, so those win when the window is larger than
        /// the main form on that axis.
        /// </summary>
        protected void AdvancedFeatureFormMove()
        {
            if (Program.MainForm.WindowState == FormWindowState.Minimized) return;

            var deskBounds = new Rectangle(Program.MainForm.Location, Program.MainForm.Size); 

            int newLeft = Left;
            int newTop = Top;

            bool moved = false;

            //Outside RHS
            if (Right >= deskBounds.Right)
            {
                newLeft = deskBounds.Right - Width-5;
                moved = true;
            }
            //Outside LHS
            if (Left <= deskBounds.Left)
            {
                newLeft = deskBounds.Left+5;
                moved = true;
            }
            //Outside Top
            if (Top <= deskBounds.Top)
            {
                newTop = deskBounds.Top+5;
                moved = true;
            }
            //Outside bottom
            if (Bottom >= deskBounds.Bottom)
            {
                newTop = deskBounds.Bottom - Height-5;
                moved = true;
            }

            if (moved)
            {
                Location = new Point(newLeft, newTop);
            }
        }
    }
}
