using System;
using System.Windows.Media;

namespace VIGILClient.Playback
{
    /// <summary>
    /// Cache class for storing common properties
    /// for timeline bullets.
    /// </summary>
    public class TimelineBulletInfo
    {
        /// <summary>
        /// Gets or sets the timestamp.
        /// </summary>
        public DateTime Timestamp
        {
            // Time on the timeline where this bullet is drawn.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        public Color Color
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        public string Caption
        {
            // Defaults to an empty string so a new bullet never starts with a null caption.
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Gets or sets a value indicating whether the caption is shown.
        /// </summary>
        public bool ShowCaption
        {
            // Defaults to false, so captions stay hidden until enabled.
            get;
            set;
        }
    }
}
