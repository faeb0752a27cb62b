using System;

namespace VIGILClient.Analytics
{
    /// <summary>
    /// The panel in the middle of the Title Analytics window.
    /// 
    /// Shows a grid of days of the selected month on one side, and a report of the day selected (obtained by mouse-over)
    /// on the other side.
    /// </summary>
    public partial class MonthlyReport : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Link label class that contains the labels to display for cameras and rules.
        /// </summary>
        public class InfoLink : System.Windows.Forms.LinkLabel
        {
            /// <summary>String containing the label to display in the UI.</summary>
            public string Label;

            /// <summary>Whether this label refers to all alerts across all cameras.</summary>
            public bool IsTotal;

            /// <summary>Camera number, 0-based.</summary>
            public int Camera;

            /// <summary>Rule name as a string.</summary>
            public string Rule;

            /// <summary>
            /// Constructor.
            /// </summary>
            public InfoLink()
            {
                // Anchoring to top, left and right keeps the link pinned to the top and stretched
                // to the container's width as it resizes.
                this.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                // AutoSize makes the control size itself to its text, so no fixed size is set
                // here.
                this.AutoSize = true;

                // Define primary link color (adapt to theme)
                this.LinkColor = this.VisitedLinkColor = (Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.DARK) ? System.Drawing.Color.FromArgb(230, 230, 230) : System.Drawing.Color.FromArgb(50, 50, 50);
                // Leaves a 6 pixel gap below each link and none on the other sides.
                this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);                
            }
        }

        /// <summary>
        /// Link label class that contains the labels for days of the month.
        /// </summary>
        public class DayInfoLink : InfoLink
        {
            /// <summary>Day number to display.</summary>
            public int Day;
        }

        /// <summary>
        /// Link label class that contains the labels for week numbers.
        /// </summary>
        public class WeekInfoLink : MonthlyReport.InfoLink
        {
            /// <summary>Week number to display.</summary>
            public int Week;
        }

        /// <summary>
        /// Event arguments that is sent inside an UpdatedEvent.
        /// </summary>
        public class UpdatedEventArgs : EventArgs
        {
            /// <summary>The month that is currently shown in the Month Report window.</summary>
            public DateTime CurrentMonth;
        }
    }
}
