using System.Windows.Forms;

namespace Vigil.Gui
{
    /// <summary>
    /// The client's message box: a standard message box that, when no owner is given, belongs to
    /// the main window, so it stays in front of the client.
    /// </summary>
    public static class VigilMessageBox
    {
        /// <summary>Owner of the boxes shown without one; set when the main window is created.</summary>
        public static IWin32Window MainWindow { get; set; }

        public static DialogResult Show(string text)
            => Show(null, text, string.Empty);

        public static DialogResult Show(string text, string caption)
            => Show(null, text, caption);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
            => Show(null, text, caption, buttons);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            => Show(null, text, caption, buttons, icon);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
            => Show(null, text, caption, buttons, icon, defaultButton);

        public static DialogResult Show(IWin32Window owner, string text)
            => Show(owner, text, string.Empty);

        public static DialogResult Show(IWin32Window owner, string text, string caption,
            MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            MessageBoxOptions options = RightToLeftProvider.IsRightToLeft
                ? MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading
                : 0;
            return MessageBox.Show(owner ?? MainWindow, text, caption, buttons, icon, defaultButton, options);
        }
    }
}
