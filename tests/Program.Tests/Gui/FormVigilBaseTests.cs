/*
 * Builds the dialog once for each theme. VigilThemeManager.CurrentTheme is global state, so it is
 * set before the form is built and reset to Light in a finally block.
 */
using System.Drawing;
using System.Windows.Forms;
using TelreRex;
using Vigil.Localization;
using Vigil.Theme;
using Xunit;

namespace Program.Tests.Gui
{
    /// <summary>
    /// Opens the export library's audit-information dialog, a FormVigilBase form, and checks what
    /// its base sets in InitializeVigilForm: the texts of the form's LoadResourceStrings, the
    /// colours of the current theme and the frame options the form asks for.
    /// </summary>
    [Collection("WinForms dialogs")]
    public class FormVigilBaseTests
    {
        /// <summary>
        /// Weighted luma of a colour, from 0 (black) to 255 (white). For example, pure green gives
        /// 587 * 255 / 1000 = 149.685.
        /// </summary>
        private static double Brightness(Color c) => (c.R * 299 + c.G * 587 + c.B * 114) / 1000.0;

        [Theory]
        [InlineData(VigilTheme.Light)]
        [InlineData(VigilTheme.Dark)]
        public void AuditInfoDialogShowsLocalizedTextsInTheCurrentTheme(VigilTheme theme)
        {
            // Set before frmAuditInfo is constructed, so the base applies this theme's colours
            // while the form is being built.
            VigilThemeManager.CurrentTheme = theme;
            try
            {
                using (var form = new frmAuditInfo())
                {
                    // Find searches nested children as well. Indexing [0] throws if the control
                    // does not exist.
                    Control label = form.Controls.Find("lblUser", true)[0];
                    Control textBox = form.Controls.Find("tboxUser", true)[0];

                    Assert.Equal(Languages.GetLanString("IDS_ENTER_AUDIT_INFO_FORM", false), form.Text);
                    // The label is the localized user name text followed by a colon.
                    Assert.Equal(Languages.GetLanString("IDS_USERNAME", false) + ":", label.Text);
                    Assert.False(form.MaximizeBox);
                    Assert.Equal(120, form.MinimumSize.Width);
                    // The light theme keeps the standard system colours, so it can be checked
                    // exactly.
                    if (theme == VigilTheme.Light)
                    {
                        Assert.Equal(SystemColors.Control, form.BackColor);
                        Assert.Equal(SystemColors.Window, textBox.BackColor);
                    }
                    else
                    {
                        // Dark colours are checked by brightness thresholds rather than exact
                        // values: the form is below 64, the text box is darker than the form, and
                        // the label text is above 192.
                        Assert.True(Brightness(form.BackColor) < 64);
                        Assert.True(Brightness(textBox.BackColor) < Brightness(form.BackColor));
                        Assert.True(Brightness(label.ForeColor) > 192);
                    }
                }
            }
            finally
            {
                // Reset in finally so a failing assertion does not leave the dark theme set for
                // other tests.
                VigilThemeManager.CurrentTheme = VigilTheme.Light;
            }
        }
    }
}
