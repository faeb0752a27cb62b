using System.Windows.Forms;
using System.Windows.Media;
using Vigil.General;

namespace Vigil.Utils
{
    /// <summary>Small helpers shared by the client's forms.</summary>
    public static class UIHelper
    {
        /// <summary>The tool strip's item with the given name (key), or null.</summary>
        public static ToolStripItem GetToolStripItem(ToolStrip toolStrip, string key)
        {
            return toolStrip.Items[key];
        }

        /// <summary>
        /// Filters a typed character for a numeric field: digits and backspace pass, anything else
        /// becomes 0, which callers treat as handled.
        /// </summary>
        public static void CheckNumKey(ref int keyAscii)
        {
            if ((keyAscii < '0' || keyAscii > '9') && keyAscii != (int)Keys.Back)
            {
                keyAscii = 0;
            }
        }

        /// <summary>
        /// Leaves the text when it is a whole number from min to max, otherwise replaces it with
        /// fallbackText. A max below min (a long bound read as an int gives 0) sets no upper bound.
        /// </summary>
        public static void ValidateNumericTextBox(TextBox textBox, int min, int max, string fallbackText = "")
        {
            if (!long.TryParse(textBox.Text, out long value) || value < min || (max >= min && value > max))
            {
                textBox.Text = fallbackText;
            }
        }

        /// <summary>The timeline colour of a recording made in the given record mode.</summary>
        public static Color GetRecordModeColor(int recordMode)
        {
            switch ((ERecordMode)recordMode)
            {
                case ERecordMode.Constant:
                    return Colors.LimeGreen;
                case ERecordMode.MotionOnly:
                    return Colors.Orange;
                case ERecordMode.AlarmOnly:
                    return Colors.Red;
                default:
                    return Colors.Gray;
            }
        }
    }
}
