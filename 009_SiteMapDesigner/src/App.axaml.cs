/*
 * Starts the desktop app. It loads the application's XAML first. Once the framework is ready, and
 * only under a classic desktop lifetime, it restores the saved language and builds the main
 * window. It then gives that window a view model and makes it the main window.
 */
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Data.Core.Plugins;
using Avalonia.Markup.Xaml;
using Vigil.Localization;
using SiteMapDesigner.Views;
using SiteMapDesigner.ViewModels;

namespace SiteMapDesigner;

public class App : Application
{
    public override void Initialize()
    {
        AvaloniaXamlLoader.Load(this);
    }

    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            // This runs before the window is constructed, so the saved language is already in
            // place when the window is built.
            VigilLocalization.LoadSavedLanguage();

            var view = new MainWindowView();
            // The view is passed in as UIService, so the view model can call back into its own
            // window.
            var vm = new MainWindowViewModel
            {
                UIService = view,
            };
            view.DataContext = vm;

            desktop.MainWindow = view;
        }

        base.OnFrameworkInitializationCompleted();
    }
}
