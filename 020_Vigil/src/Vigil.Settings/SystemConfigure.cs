namespace Vigil.Settings
{
    /// <summary>Display measures shared by the client's layout code.</summary>
    public static class SystemConfigure
    {
        /// <summary>
        /// Twips per pixel: 1440 twips make an inch, and a standard display has 96 pixels per
        /// inch, so a pixel is 15 twips. Stored twip widths are divided by it to give pixels.
        /// </summary>
        public const int Twips2PixelsRatio = 1440 / 96;
    }
}
