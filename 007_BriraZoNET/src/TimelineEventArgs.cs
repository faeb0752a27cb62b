using System;

namespace BriraZo.NET
{
    /// <summary>
    /// Represents the event arguments containing the timeline data, displayed in the TimelineArea.
    /// </summary>
    public class TimelineEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the entry corresponding to the hovered timeline bullet.
        /// </summary>
        public CTimelineEntry Entry { get; set; }

        /// <summary>
        /// Gets or sets the title used in the timeline bullet tooltip.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the cursor date, displayed in the timeline bullet tooltip.
        /// </summary>
        public DateTime CursorDate { get; set; }

        /// <summary>
        /// Gets or sets the timeline bullet to which the tooltip is attached.
        /// </summary>
        public CTimelineBullet Bullet { get; set; }
    }
}
