/*
 * Backs a message box window. It decides which of the OK, Cancel, Yes and No buttons show from a
 * flags value, records the chosen one in Result, and closes the window through the base view
 * model.
 */
namespace Vigil.Avalonia.ViewModels
{
    public class MessageBoxWindowViewModel : ViewModelBase
    {
        public MessageBoxWindowViewModel(string message, string title, VigilMessageBox.Icon icon, VigilMessageBox.Buttons buttons)
        {
            this.message = message;
            this.title = title;
            Icon = icon;
            this.buttons = buttons;
        }

        public VigilMessageBox.Icon Icon { get; private set; }
        public VigilMessageBox.Result Result { get; private set; }

        public string Title => title;
        public string Message => message;

        /// <summary>
        /// Buttons is tested as bit flags, so a value such as OK | Cancel shows both buttons.
        /// </summary>
        public bool OKVisible => (buttons & VigilMessageBox.Buttons.OK) == VigilMessageBox.Buttons.OK;
        public bool CancelVisible => (buttons & VigilMessageBox.Buttons.Cancel) == VigilMessageBox.Buttons.Cancel;
        public bool YesVisible => (buttons & VigilMessageBox.Buttons.Yes) == VigilMessageBox.Buttons.Yes;
        public bool NoVisible => (buttons & VigilMessageBox.Buttons.No) == VigilMessageBox.Buttons.No;

        public void OnYes()
        {
            Result = VigilMessageBox.Result.Yes;
            Close();
        }

        public void OnNo()
        {
            Result = VigilMessageBox.Result.No;
            Close();
        }

        /// <summary>
        /// Falls back to Yes when OK is hidden, so one accept action works for both OK boxes and
        /// Yes/No boxes. With neither shown, it does nothing and the window stays open.
        /// </summary>
        public void OnOK()
        {
            if (OKVisible)
            {
                Result = VigilMessageBox.Result.OK;
                Close();
            }
            else if (YesVisible)
            {
                Result = VigilMessageBox.Result.Yes;
                Close();
            }
        }

        /// <summary>
        /// Mirrors OnOK: Cancel if shown, otherwise No, otherwise nothing.
        /// </summary>
        public void OnCancel()
        {
            if (CancelVisible)
            {
                Result = VigilMessageBox.Result.Cancel;
                Close();
            }
            else if (NoVisible)
            {
                Result = VigilMessageBox.Result.No;
                Close();
            }
        }

        private readonly string message;
        private readonly string title;
        private readonly VigilMessageBox.Buttons buttons;
    }
}
