/*
 * Installs the application's last-chance exception handling and builds the dialog it shows.
 * Exceptions on the UI thread are logged and shown modally through ShowException, while those on
 * other threads are only logged as fatal. The dialog takes its title from ApplicationName, which
 * callers set beforehand.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Vigil.Localization;
using Vigil.Log;

namespace VIGILClient
{
    /// <summary>
    /// The box shown for an exception nothing caught: its message, with the details below, under
    /// the application's name. Each exception is logged as well.
    /// </summary>
    internal class FormAppUnhandledException : Form
    {
        private static readonly ILogger _myLogger = LogService.GetLogger();

        private readonly Label lblMessage;
        private readonly TextBox txtDetails;
        private readonly Button cmdOK;

        public static string ApplicationName { get; set; } = string.Empty;

        /// <summary>
        /// Shows the box for exceptions of the UI thread and logs the ones of other threads, which
        /// end the process.
        /// </summary>
        public static void RegisterExceptionBoxForUnhandledExceptions()
        {
            // CatchException routes UI-thread exceptions to Application.ThreadException instead of
            // ending the process; Windows Forms accepts this call only before the first window is
            // created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (sender, e) => ShowException(e.Exception);
            // This handler cannot keep the process alive, so the exception is only logged.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
                _myLogger.FatalFormat("Unhandled exception: {0}", e.ExceptionObject);
        }

        public static void ShowException(Exception exception)
        {
            _myLogger.ErrorFormat("Unhandled exception: {0}", exception);
            // The using block disposes the dialog and its controls once the user closes it.
            using (var form = new FormAppUnhandledException(exception))
            {
                form.ShowDialog();
            }
        }

        public FormAppUnhandledException(Exception exception)
        {
            lblMessage = new Label { Location = new Point(12, 12), Size = new Size(456, 40), Text = exception.Message };
            // ToString gives the type, message, stack trace and inner exceptions; the text is left
            // unwrapped, with scroll bars, so long stack lines stay readable.
            txtDetails = new TextBox
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(12, 56), Size = new Size(456, 180),
                Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
                Text = exception.ToString()
            };
            cmdOK = new Button
            {
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
                Location = new Point(393, 244), Size = new Size(75, 25),
                Text = Languages.GetLanString("IDS_OK"), DialogResult = DialogResult.OK
            };

            AcceptButton = cmdOK;
            ClientSize = new Size(480, 281);
            Controls.AddRange(new Control[] { lblMessage, txtDetails, cmdOK });
            Font = new Font("Tahoma", 8.25F);
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            // Read at construction, so ApplicationName must be set before the first exception;
            // otherwise the title is empty.
            Text = ApplicationName;
        }
    }
}
