using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Platform;
using Avalonia.Headless;
using Avalonia.Platform.Storage;
using Avalonia.ReactiveUI;

[assembly: AvaloniaTestApplication(typeof(VigilRegister.Tests.TestApp))]
// One application for all tests, so the file dialogs of every test answer through PickedFiles.
[assembly: AvaloniaTestIsolation(AvaloniaTestIsolationLevel.PerAssembly)]

namespace VigilRegister.Tests
{
    /// <summary>
    /// VigilRegister's App on the headless platform; the file dialogs answer with
    /// <see cref="PickedFiles.Next"/>.
    /// </summary>
    public static class TestApp
    {
        public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>()
            .UseReactiveUI()
            .UseHeadless(new AvaloniaHeadlessPlatformOptions())
            .With<IStorageProviderFactory>(new PickedFiles());
    }

    /// <summary>
    /// Open and save dialogs that pick the file a test names. Avalonia's storage interfaces are not
    /// for user code to implement, so a proxy answers the members the dialogs use.
    /// </summary>
    public class PickedFiles : IStorageProviderFactory
    {
        public static string Next;

        public IStorageProvider CreateProvider(TopLevel topLevel) => DispatchProxy.Create<IStorageProvider, Picker>();

        public class Picker : DispatchProxy
        {
            protected override object Invoke(MethodInfo method, object[] args) => method.Name switch
            {
                "get_CanOpen" or "get_CanSave" => true,
                "OpenFilePickerAsync" => Task.FromResult<IReadOnlyList<IStorageFile>>(new[] { DispatchProxy.Create<IStorageFile, Picker>() }),
                "SaveFilePickerAsync" => Task.FromResult(DispatchProxy.Create<IStorageFile, Picker>()),
                "get_Path" => new Uri(Next),
                "get_Name" => Path.GetFileName(Next),
                "Dispose" => null,
                _ => throw new NotSupportedException(method.Name)
            };
        }
    }
}
