/*
 * Shows a semi-transparent window that re-centers itself over its owner window whenever its size
 * changes.
 */
using Avalonia;
using Avalonia.Controls;
using Vigil.Avalonia.Controls;

namespace Vigil.Avalonia.Views;

public partial class BusyWindowView : VigilWindow
{
    public BusyWindowView()
    {
        InitializeComponent();

        Loaded += (_, _) =>
        {
            // make the window semi-transparent
            Platform.SetWindowOpacity(this, 180);
        };
    }

    protected override void OnSizeChanged(SizeChangedEventArgs e)
    {
        base.OnSizeChanged(e);

        // center on the owner window instead of the screen
        if (Owner is Window parent)
        {
            // For example, an owner at X 100 with width 800, and this window 300 wide, gives X =
            // 100 + (800 - 300) / 2 = 350. The int cast truncates any fraction.
            Position = new PixelPoint((int)(parent.Position.X + (parent.Width - Width) / 2),
                 (int)(parent.Position.Y + (parent.Height - Height) / 2));
        }
    }
}
