namespace TelreRex.Properties
{
    /// <summary>
    ///   A strongly-typed resource class for the images in Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("TelreRex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap drive_16 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("drive_16");

        internal static global::System.Drawing.Bitmap folder_16 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("folder_16");

        internal static global::System.Drawing.Icon text_16 => (global::System.Drawing.Icon)ResourceManager.GetObject("text_16");
    }
}
