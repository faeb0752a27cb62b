/*
 * Chooses the application's first window once Avalonia has started. When a MAC address can be
 * read, the main window is created and bound to its view model. Otherwise an error message box
 * becomes the main window, so the user sees why nothing else opens. In both branches the window is
 * handed back to its view model as UIService, so the view model can act on its own window.
 */
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using Vigil.Localization;
using VigilRegister.ViewModels;
using VigilRegister.Views;
using Vigil.Avalonia;
using Vigil.Avalonia.Views;
using Vigil.Avalonia.ViewModels;
using VigilServer.Core.Licensing;

namespace VigilRegister {
    public class App : Application {
        public override void Initialize() {
            AvaloniaXamlLoader.Load(this);
        }

        public override void OnFrameworkInitializationCompleted() {
            // Only the classic desktop lifetime gets a window; under any other lifetime nothing is
            // set and the base method is not called.
            if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop) {

                // If there's a network card, we can continue on
                if (Registration.IsNetCard()) {
                    var mainWindowViewModel = new MainWindowViewModel();
                    var window = new MainWindow {
                        DataContext = mainWindowViewModel
                    };
                    mainWindowViewModel.UIService = window;
                    desktop.MainWindow = window;
                }
                else {
                    // Shows a message, and exits. No window is shown.
                    var msgBoxViewModel = new MessageBoxWindowViewModel(VigilLocalization.GetString("IDS_NONICFOUND", "VIGIL Server must have a Network Interface Card to function."), 
                        VigilLocalization.GetString("IDS_ERROR", "Error"), 
                        VigilMessageBox.Icon.Error, VigilMessageBox.Buttons.OK);
                    var msgBoxWindow = new MessageBoxWindowView {
                        DataContext = msgBoxViewModel
                    };
                    msgBoxViewModel.UIService = msgBoxWindow;
                    desktop.MainWindow = msgBoxWindow;
                }
                
                base.OnFrameworkInitializationCompleted();
            }
        }
    }
}
