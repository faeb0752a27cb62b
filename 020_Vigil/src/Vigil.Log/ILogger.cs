using System;

namespace Vigil.Log
{
    /// <summary>
    /// A named logger. Each call writes one line to the log file at its level; the Format forms
    /// take a composite format string as string.Format does.
    /// </summary>
    public interface ILogger
    {
        void Debug(object message);
        void Info(object message);
        void Warn(object message);
        void Error(object message);
        void Fatal(object message);

        void DebugFormat(string format, params object[] args);
        void InfoFormat(string format, params object[] args);
        void WarnFormat(string format, params object[] args);
        void ErrorFormat(string format, params object[] args);
        void FatalFormat(string format, params object[] args);
    }
}
