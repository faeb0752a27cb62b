using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace VIGILClient.VirtualSwitch
{
    /// <summary>
    /// Helper for discovering and tracking monitors.
    /// </summary>
    public class CVGAMonitorHelper
    {
        /// <summary>
        /// Fixed capacity of eight secondary screens; slots past Monitors keep their previous or
        /// default values.
        /// </summary>
        private MonitorInfo[] m_stMonitorInfo = new MonitorInfo[8];

        /// <summary>
        /// Gets or sets the number of analog monitors
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1044:PropertiesShouldNotBeWriteOnly", Justification = "Is read/write")]
        public int Monitors { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CVGAMonitorHelper"/> class.
        /// </summary>
        public CVGAMonitorHelper()
        {
            LoadMonitorInfo();
        }

        /// <summary>
        /// Loads monitor info
        /// </summary>
        /// <returns>Number of monitors connected (can be up to 8)</returns>
        public int LoadMonitorInfo()
        {
            Monitors = 0;
            // Only non-primary screens are recorded, in Screen.AllScreens order, so slot 0 is the
            // first secondary screen, not necessarily the leftmost.
            foreach (var screen in Screen.AllScreens)
            {
                // Screens beyond the eighth secondary one are ignored rather than overflowing the
                // array.
                if (screen.Primary == false && Monitors < 8)
                {
                    m_stMonitorInfo[Monitors].nMonitor = Monitors + 1;
                    m_stMonitorInfo[Monitors].nX = screen.Bounds.X;
                    m_stMonitorInfo[Monitors].nY = screen.Bounds.Y;
                    m_stMonitorInfo[Monitors].nWidth = screen.Bounds.Width;
                    m_stMonitorInfo[Monitors].nHeight = screen.Bounds.Height;
                    ++Monitors;
                }
            }

            return Monitors;
        }

        /// <summary>
        /// Gets the monitor info commensurate with a provided monitor index.
        /// </summary>
        /// <param name="nMonitor">The specified one-based monitor index</param>
        /// <returns>The MonitorInfo structure</returns>
        public MonitorInfo? get_MonitorInfo(long nMonitor)
        {
            // Any index from 1 to 8 returns a value, even past Monitors, so callers must bound it
            // by Monitors themselves.
            if (nMonitor > 0 && nMonitor <= 8)
            {
                return m_stMonitorInfo[nMonitor - 1];
            }

            return null;
        }
    }
}
