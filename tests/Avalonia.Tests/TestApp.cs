using Avalonia;
using Avalonia.Headless;
using Avalonia.ReactiveUI;

[assembly: AvaloniaTestApplication(typeof(AvaloniaTests.TestApp))]

namespace AvaloniaTests
{
    /// <summary>
    /// Runs the tests inside SiteMapDesigner's own App (its styles included), headless, with Skia
    /// drawing so frames can be captured.
    /// </summary>
    public static class TestApp
    {
        public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<global::SiteMapDesigner.App>()
            .UseSkia()
            .UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false })
            .UseReactiveUI();
    }
}
