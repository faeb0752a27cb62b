/*
 * Shows a message box window and returns which button the user chose. The owner defaults to the
 * desktop main window. With no owner at all, the box is shown on its own, and under a desktop
 * lifetime it also becomes the main window. The view model gets the texts, icon and buttons, with
 * the view as its UIService, and its Result is read once the window has closed.
 */
using System;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Vigil.Avalonia;
using Vigil.Avalonia.ViewModels;
using Vigil.Avalonia.Views;

namespace Vigil.Avalonia
{
    public class VigilMessageBox
    {
        /// <summary>
        /// Flags combine into sets: OKCancel is 0x3, YesNo is 0xC and YesNoCancel is 0xE.
        /// </summary>
        [Flags]
        public enum Buttons
        {
            OK = 0x1,
            Cancel = 0x2,
            Yes = 0x4,
            No = 0x8,
            OKCancel = OK | Cancel,
            YesNo = Yes | No,
            YesNoCancel = Yes | No | Cancel
        }

        public enum Result
        {
            Cancel,
            OK,
            Yes,
            No
        }

        public enum Icon
        {
            None,
            Info,
            Question,
            Warning,
            Error
        }

        public static async Task<Result> Show(Window? owner, string message, string title, Icon icon, Buttons buttons)
        {
            // Stays null when the application does not run under a classic desktop lifetime.
            IClassicDesktopStyleApplicationLifetime? desktop = global::Avalonia.Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime;
            if (owner is null)
            {
                owner = desktop?.MainWindow;
            }

            MessageBoxWindowView view = new MessageBoxWindowView { CanMinimize = false };
            if (owner is null && desktop is not null)
            {
                desktop.MainWindow = view;
                view.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
            
            // A null title falls back to the owner's title, then to an empty string.
            MessageBoxWindowViewModel viewmodel = new MessageBoxWindowViewModel(message, title ?? owner?.Title ?? "", icon, buttons)
            {
                UIService = view!
            };

            view.DataContext = viewmodel;

            // The dialog is shown modally when there is an owner; otherwise the window is shown
            // on its own and its closing is awaited.
            if (owner is not null)
                await view.ShowDialog(owner);
            else
            {
                // Turns the Closed event into an awaitable task; TrySetResult ignores any later
                // completion.
                TaskCompletionSource<bool> closed = new TaskCompletionSource<bool>();
                view.Closed += (s, e) => closed.TrySetResult(true);
                view.Show();
                await closed.Task;
            }
            return viewmodel.Result;
        }
    }
}
