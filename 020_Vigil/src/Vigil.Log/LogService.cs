/*
 * Hands out ILogger wrappers over log4net loggers and sets up this assembly's log4net repository
 * once, on the first request. Every GetLogger form ends in GetLogger(string), which calls
 * EnsureConfigured before asking LogManager for a logger. So no logger exists before the rolling
 * file appender is attached to the root. The only shared state is the _configured flag, guarded by
 * _sync.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using Vigil.Settings;

namespace Vigil.Log
{
    /// <summary>
    /// Hands out loggers that write through log4net to one daily rolling file per program,
    /// "Logs\&lt;program&gt;.log" in the client's local application data folder. The file name never
    /// matches the old "VigilLog(yyyy.MM.dd).log" files that OldLogFilesDeleter removes.
    /// </summary>
    public static class LogService
    {
        /// <summary>
        /// Guards _configured so that first calls on several threads configure the repository once;
        /// otherwise each could add an appender and every line would be written twice.
        /// </summary>
        private static readonly object _sync = new object();
        private static bool _configured;

        /// <summary>The folder the log files are written to.</summary>
        public static string LogFolder => Path.Combine(VigilClientDataPath.VigilClientLocalAppDataPath, "Logs");

        /// <summary>Returns a logger named after the type whose code calls this method.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ILogger GetLogger()
        {
            // Frame 1 is the method that called this one; NoInlining keeps this method its own
            // frame so the index is not shifted. With no method or declaring type the name falls
            // back to "Vigil".
            Type caller = new StackFrame(1, false).GetMethod()?.DeclaringType;
            return GetLogger(caller?.FullName ?? "Vigil");
        }

        public static ILogger GetLogger(Type type)
        {
            return GetLogger(type.FullName);
        }

        public static ILogger GetLogger(string name)
        {
            EnsureConfigured();
            // Loggers come from this assembly's repository, the one EnsureConfigured sets up, so
            // all of them share its root appender and level.
            return new Logger(LogManager.GetLogger(typeof(LogService).Assembly, name));
        }

        private static void EnsureConfigured()
        {
            lock (_sync)
            {
                if (_configured)
                {
                    return;
                }
                // The flag is set before the steps below, so if one of them throws, later calls do
                // not try again.
                _configured = true;

                var hierarchy = (Hierarchy)LogManager.GetRepository(typeof(LogService).Assembly);
                var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
                layout.ActivateOptions();
                // A program whose entry assembly is Vigil writes Logs\Vigil.log; with no entry
                // assembly, as when an unmanaged host loads the code, the app domain's friendly
                // name minus its extension is used.
                string program = Assembly.GetEntryAssembly()?.GetName().Name ?? Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
                // MinimalLock opens the file only for each write, so several processes can append
                // to it; at the change of day the file is renamed with ".yyyy-MM-dd" appended.
                var appender = new RollingFileAppender
                {
                    File = Path.Combine(LogFolder, program + ".log"),
                    AppendToFile = true,
                    RollingStyle = RollingFileAppender.RollingMode.Date,
                    DatePattern = ".yyyy-MM-dd",
                    LockingModel = new FileAppender.MinimalLock(),
                    Layout = layout
                };
                // Must run after the properties are set, since it applies them and opens the file.
                appender.ActivateOptions();
                hierarchy.Root.AddAppender(appender);
                // Level.All lets every level, Debug included, reach the file.
                hierarchy.Root.Level = log4net.Core.Level.All;
                hierarchy.Configured = true;
            }
        }

        private sealed class Logger : ILogger
        {
            private readonly ILog _log;

            public Logger(ILog log)
            {
                _log = log;
            }

            public void Debug(object message) => _log.Debug(message);
            public void Info(object message) => _log.Info(message);
            public void Warn(object message) => _log.Warn(message);
            public void Error(object message) => _log.Error(message);
            public void Fatal(object message) => _log.Fatal(message);

            public void DebugFormat(string format, params object[] args) => _log.DebugFormat(format, args);
            public void InfoFormat(string format, params object[] args) => _log.InfoFormat(format, args);
            public void WarnFormat(string format, params object[] args) => _log.WarnFormat(format, args);
            public void ErrorFormat(string format, params object[] args) => _log.ErrorFormat(format, args);
            public void FatalFormat(string format, params object[] args) => _log.FatalFormat(format, args);
        }
    }
}
