/*
 * Appends timestamped lines to a fixed log file under ProgramData, creating the folder first; any
 * failure is swallowed so logging cannot break the caller.
 */
using System;
using System.IO;

namespace FirewallUtility
{
  internal static class Logger
  {
    private const string LOGPATH = @"C:\ProgramData\belbeTec";

    private const string LOGFILE = "FirewallUtility.log";

    public static void Log(string message)
    {
      try
      {
        Directory.CreateDirectory(LOGPATH);
        File.AppendAllText(Path.Combine(LOGPATH, LOGFILE), $"{DateTime.Now:s} - {message}{Environment.NewLine}");
      }
      catch
      {
      }
    }
  }
}
