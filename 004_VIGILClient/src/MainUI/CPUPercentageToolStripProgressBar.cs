/*
 * Empty ToolStripProgressBar subclass that adds nothing to the base control.
 */
using System.Windows.Forms;

namespace VIGILClient.MainUI
{
    internal class CPUPercentageToolStripProgressBar : ToolStripProgressBar
    {
    }
}
