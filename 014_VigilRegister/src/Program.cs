/*
 * Starts the desktop app inside a Win32 activation context. The saved UI language is loaded first.
 * Then a manifest named after the running assembly is read from the app's base folder and
 * activated for the thread, and only then is Avalonia built and run. If the context cannot be
 * created or activated, the Win32 error code goes to the console and Main returns without opening
 * any window. BuildAvaloniaApp supplies the Avalonia setup with platform detection, trace logging
 * and ReactiveUI.
 */
using Avalonia;
using Avalonia.ReactiveUI;
using System.Runtime.InteropServices;
using System;
using System.IO;
using Vigil.Localization;

namespace VigilRegister {
    class Program {
        // Win32 types for activation context
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct ACTCTX {
            public int cbSize;
            public uint dwFlags;
            public string lpSource;
            public ushort wProcessorArchitecture;
            public ushort wLangId;
            public string lpAssemblyDirectory;
            public string lpResourceName;
            public string lpApplicationName;
            public IntPtr hModule;
        }

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error read the failure code of these calls
        /// afterwards.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern IntPtr CreateActCtx(ref ACTCTX actctx);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern bool ActivateActCtx(IntPtr hActCtx, out uint lpCookie);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern bool DeactivateActCtx(uint dwFlags, uint ulCookie);

        // Initialization code. Don't use any Avalonia, third-party APIs or any
        // SynchronizationContext-reliant code before AppMain is called: things aren't initialized
        // yet and stuff might break.
        [STAThread]
        public static void Main(string[] args) {
            VigilLocalization.LoadSavedLanguage();

            IntPtr hActCtx = IntPtr.Zero;
            var dataPath = AppDomain.CurrentDomain.BaseDirectory;
            var moduleFileName =
                Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);

            // Point to xxxxx.dll.manifest in current directory.
            string manifestPath = Path.Combine(dataPath, moduleFileName + ".dll.manifest");
            // Only cbSize and lpSource are set and dwFlags stays 0, so the optional fields are not
            // read; cbSize must match the marshalled struct size. For example, a friendly name of
            // Tool.exe gives Tool.dll.manifest.
            var actCtx = new ACTCTX {
                cbSize            = Marshal.SizeOf(typeof(ACTCTX)),
                lpSource          = manifestPath
            };
            hActCtx = CreateActCtx(ref actCtx);

            // A zero handle counts as failure. The app only starts while the context is active, so
            // the manifest's settings apply to the thread that runs the UI.
            if(hActCtx != IntPtr.Zero) {
                if(ActivateActCtx(hActCtx, out uint cookie)) {
                    BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);
                }
                else {
                    var errorCode = Marshal.GetLastWin32Error();
                    Console.WriteLine("Unable to activate context, error code:" + errorCode.ToString());
                }
            }
            else {
                var errorCode = Marshal.GetLastWin32Error();
                Console.WriteLine("Unable to activate context, error code:" + errorCode.ToString());
            }

        }

        // Avalonia configuration, don't remove; also used by visual designer.
        public static AppBuilder BuildAvaloniaApp()
            => AppBuilder.Configure<App>()
                .UsePlatformDetect()
                .LogToTrace()
                .UseReactiveUI();
    }
}
