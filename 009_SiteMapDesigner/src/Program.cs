/*
 * Entry point that configures Avalonia with App, platform detection, the Inter font, trace logging
 * and ReactiveUI, then runs the desktop lifetime with the command-line arguments.
 */
using Avalonia;
using Avalonia.ReactiveUI;
using System;

namespace SiteMapDesigner;

class Program
{
    [STAThread]
    public static void Main(string[] args) => BuildAvaloniaApp()
        .StartWithClassicDesktopLifetime(args);

    public static AppBuilder BuildAvaloniaApp()
        => AppBuilder.Configure<App>()
            .UsePlatformDetect()
            .WithInterFont()
            .LogToTrace()
            .UseReactiveUI();
}
