using System.Drawing;
using System.Windows.Forms;

namespace Vigil.Theme
{
    /// <summary>The client's colour schemes; the startup setting picks one.</summary>
    public enum VigilTheme
    {
        Light,
        Dark
    }

    /// <summary>Icon sizes: Small 16, Medium 24 and Large 32 pixels.</summary>
    public enum IconSizeType
    {
        Small,
        Medium,
        Large
    }

    public static class IconSizeConverter
    {
        /// <summary>The icon size whose pixels cover the given image size.</summary>
        public static IconSizeType GetSizeType(Size size)
        {
            int edge = System.Math.Max(size.Width, size.Height);
            return edge <= 16 ? IconSizeType.Small : edge <= 24 ? IconSizeType.Medium : IconSizeType.Large;
        }
    }

    /// <summary>
    /// Holds the current theme, paints forms in it and hands out the icons for it.
    /// No theme icon set ships with this build, so each caller keeps its own (designer) image.
    /// </summary>
    public static class VigilThemeManager
    {
        internal static readonly Color DarkBackColor = Color.FromArgb(37, 39, 50);
        internal static readonly Color DarkWindowColor = Color.FromArgb(20, 21, 27);
        internal static readonly Color DarkForeColor = Color.FromArgb(230, 230, 230);

        /// <summary>Set once at startup, before the first form is created.</summary>
        public static VigilTheme CurrentTheme { get; set; } = VigilTheme.Light;

        public static Icon LoadResourceIcon(Icon icon, string name)
        {
            return icon;
        }

        public static Image LoadResourceIcon(Image image, string name, IconSizeType size = IconSizeType.Small)
        {
            return image;
        }

        public static void LoadResourceIconsForImageList(ref ImageList imageList)
        {
        }

        /// <summary>
        /// Paints the control and everything in it in the current theme. The light theme is the
        /// designer's own colours; the dark theme puts light text on dark backgrounds, darkest
        /// where the user types or picks.
        /// </summary>
        internal static void ApplyTheme(Control control)
        {
            if (CurrentTheme != VigilTheme.Dark)
            {
                return;
            }
            bool input = control is TextBoxBase || control is ListControl || control is ListView
                || control is TreeView || control is UpDownBase || control is DataGridView;
            control.BackColor = input ? DarkWindowColor : DarkBackColor;
            control.ForeColor = DarkForeColor;
            if (control is DataGridView grid)
            {
                grid.BackgroundColor = DarkWindowColor;
                grid.DefaultCellStyle.BackColor = DarkWindowColor;
                grid.DefaultCellStyle.ForeColor = DarkForeColor;
            }
            foreach (Control child in control.Controls)
            {
                ApplyTheme(child);
            }
        }
    }
}
