using System;
using System.Drawing;

namespace Vigil.Theme.Drawing
{
    /// <summary>Colours of the current theme for what the forms paint themselves.</summary>
    public static class ThemePaint
    {
        private static bool Dark => VigilThemeManager.CurrentTheme == VigilTheme.Dark;

        public static class BackColor
        {
            public static class Button
            {
                public static Color Normal() => Dark ? Color.FromArgb(50, 52, 67) : SystemColors.Control;
            }
        }

        public static class SelectedColor
        {
            public static Color Normal() => Dark ? Color.FromArgb(0, 90, 158) : Color.FromArgb(204, 232, 255);
        }
    }

    /// <summary>Colours of the light (classic) theme.</summary>
    public static class ClassicThemePaint
    {
        public static Color AternatingRowColor => Color.FromArgb(240, 240, 240);

        /// <summary>Back of the collapsible section headers, which draw black text on it.</summary>
        public static Color CollapseButtonBackColor => Color.FromArgb(214, 219, 233);
    }

    public static class ThemeUtility
    {
        /// <summary>
        /// The foreground, if it stands out from the background (a brightness difference of at
        /// least 125 of 255); otherwise black or white, whichever is further from the background.
        /// </summary>
        public static Color FindaProperForegroundColor(Color foreColor, Color backColor)
        {
            double back = Brightness(backColor);
            if (Math.Abs(Brightness(foreColor) - back) >= 125)
            {
                return foreColor;
            }
            return back > 127 ? Color.Black : Color.White;
        }

        private static double Brightness(Color c) => (c.R * 299 + c.G * 587 + c.B * 114) / 1000.0;
    }
}
