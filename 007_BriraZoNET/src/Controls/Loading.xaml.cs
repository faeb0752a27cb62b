using System.Windows.Controls;
using System.Windows.Media;

namespace BriraZo.NET.Controls
{
    /// <summary>
    /// Represents a loading panel used to cover a port while computing video items: connecting, disconnecting, authenticating etc.
    /// </summary>
    public partial class Loading : UserControl
    {
        /// <summary>
        /// Creates a new loading panel.
        /// </summary>
        public Loading()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the background brush of the loading panel.
        /// </summary>
        public Brush BackgroundBrush
        {
            // An alias for the control's own Background, not a separate property, so setting
            // either one changes both.
            get => Background;
            set => this.Background = value;
        }
    }
}
