using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.Garbenia.UI;

/// <summary>
/// Returning the current location stops the panel from scrolling when a child receives focus.
/// </summary>
public class GarbeniaItemPanel : Panel
{
    // Simple call through to fix the panel display jumping
    protected override Point ScrollToControl(Control activeControl) => DisplayRectangle.Location;
}
