/*
 * Talks to a separate burner executable over a local named pipe. Each public operation builds a
 * Request whose Operation parameter names the action, adds its arguments as text, opens a new pipe
 * connection, sends the request through NetworkUtil.SendRequest and reads named fields from the
 * parsed reply. Any exception is logged and turned into false, 0 or no effect, so callers see
 * default answers instead of failures. The constructor starts the executable when no process of
 * that name runs, and a static instance count lets the last disposed instance ask it to shut down,
 * then kill it if it lingers.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;
using ATLREQUESTLib;
using ATLPARSERLib;
using System.IO.Pipes;
using System.Threading;
using Vigil.Utils;
using Vigil.Log;

namespace TelreRex
{
    internal class VigilBurner : IDisposable
    {
        /// <summary>
        /// Guards Dispose so that a second call does nothing, including not decrementing the shared
        /// count again.
        /// </summary>
        private bool disposedValue = false;
        /// <summary>
        /// Shared by all instances: incremented in every constructor and decremented in
        /// Dispose(true); only the drop to zero triggers the shutdown sequence.
        /// </summary>
        private static int _instanceCount = 0;
        private static readonly ILogger _myLogger = LogService.GetLogger();

        public VigilBurner()
        {
            // Counted before the launch attempt, so an instance whose launch fails still holds a
            // share that its Dispose releases.
            Interlocked.Increment(ref _instanceCount);
            try
            {
                // Start Vigil Burner
                if (!IsVigilBurnerRunning())
                {
                    ProcessStartInfo startinfo = new ProcessStartInfo();
                    // Started directly rather than through the shell, and without a console
                    // window.
                    startinfo.FileName = GetVigilBurnerExe();
                    startinfo.CreateNoWindow = true;
                    startinfo.UseShellExecute = false;

                    // Disposing the Process object only releases its handle; the started
                    // executable keeps running.
                    using (Process p = new Process())
                    {
                        p.StartInfo = startinfo;
                        p.Start();
                    }
                }
            }
            catch (Exception err)
            {
                // A failed launch is only logged; later requests then fail to connect and return
                // their defaults.
                _myLogger.Error(err.ToString());
            }
        }

        public bool GetRecordersAreAvailable()
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "GetRecordersAreAvailable");

                // Each call opens and disposes its own pipe connection; no connection is kept
                // between requests.
                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    ATLPARSERLib.Parser parser = NetworkUtil.SendRequest(req, stream);

                    // When no reply was parsed, parser?.Field passes null along and the conversion
                    // falls back to the supplied default of false.
                    return NoneExceptionConvert.ToBooleanWithDefault(parser?.Field("RecordersAreAvailable", ""), false);
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
            return false;
        }

        public long GetFreeDiscSpace()
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "GetFreeDiscSpace");

                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    ATLPARSERLib.Parser parser = NetworkUtil.SendRequest(req, stream);

                    // The result is 0 both when the reply can't supply a value and when an
                    // exception is caught.
                    return NoneExceptionConvert.ToLongWithDefault(parser?.Field("FreeDiscSpace", ""), 0);
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
            return 0;
        }

        public bool IsWriteableCDDVD()
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "IsWriteableCDDVD");
                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    ATLPARSERLib.Parser parser = NetworkUtil.SendRequest(req, stream);

                    return NoneExceptionConvert.ToBooleanWithDefault(parser?.Field("IsWriteableCDDVD", ""), false);
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
            return false;
        }

        public bool IsRewriteableCDDVD()
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "IsRewriteableCDDVD");
                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    ATLPARSERLib.Parser parser = NetworkUtil.SendRequest(req, stream);

                    return NoneExceptionConvert.ToBooleanWithDefault(parser?.Field("IsRewriteableCDDVD", ""), false);
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
            return false;
        }

        public bool IsInsertedMidea()
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "IsInsertedMidea");
                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    ATLPARSERLib.Parser parser = NetworkUtil.SendRequest(req, stream);

                    return NoneExceptionConvert.ToBooleanWithDefault(parser?.Field("IsInsertedMidea", ""), false);
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
            return false;
        }

        /// <summary>
        /// The cancelled state comes from the burner process on each call; nothing is cached in
        /// this class.
        /// </summary>
        public bool GetCancelled()
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "GetCancelled");
                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    ATLPARSERLib.Parser parser = NetworkUtil.SendRequest(req, stream);

                    return NoneExceptionConvert.ToBooleanWithDefault(parser?.Field("Cancelled", ""), false);
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
            return false;
        }

        public void CancelBurn()
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "CancelBurn");
                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    // The parsed reply is discarded, so the caller can't learn whether the cancel
                    // was accepted.
                    NetworkUtil.SendRequest(req, stream);
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
        }

        public bool InitalizeAndBurn(BurnRequest burnRequest, string sDrivePath, bool quietMode, bool isNonBlockingMode, bool hasDonnotOpenTray, bool donnotOpenTray, bool hasBurningDisplayDiscNumber, int burningDisplayDiscNumber, bool hasNTSC, bool isNTSC)
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "InitalizeAndBurn");
                req.AddParam("DrivePath", sDrivePath);
                // Always sent as True, whatever state the burner is in.
                req.AddParam("burnerInitlized", true.ToString());
                req.AddParam("QuietMode", quietMode.ToString());
                req.AddParam("IsNonBlockingMode", isNonBlockingMode.ToString());
                // Each option travels as bool.ToString text, so the burner receives True or False.
                req.AddParam("DonnotOpenTray", donnotOpenTray.ToString());
                req.AddParam("hasDonnotOpenTray", hasDonnotOpenTray.ToString());
                req.AddParam("hasBurningDisplayDiscNumber", hasBurningDisplayDiscNumber.ToString());
                req.AddParam("burningDisplayDiscNumber", burningDisplayDiscNumber.ToString());
                req.AddParam("hasNTSC", hasNTSC.ToString());
                req.AddParam("isNTSC", isNTSC.ToString());
                req.AddParam("BurnRequestId", burnRequest.BurnRequestId);

                // Items are numbered from 1: two items produce SourceFile1, DestinationFile1,
                // SourceFile2, DestinationFile2, and an empty list adds no file parameters.
                for (var i = 1; i <= burnRequest.BurnItems.Count; i++)
                {
                    req.AddParam($"SourceFile{i}", burnRequest.BurnItems[i - 1].SourceFile);
                    req.AddParam($"DestinationFile{i}", burnRequest.BurnItems[i - 1].DestinationFile);
                }

                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    ATLPARSERLib.Parser parser = NetworkUtil.SendRequest(req, stream);

                    // Success means the reply's Result field is exactly OK; a null parser makes
                    // the comparison false.
                    return (parser?.Field("Result", "") == "OK");
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
            return false;
        }

        public void DeleteInputFilesAfterBurn()
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "DeleteInputFilesAfterBurn");
                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    NetworkUtil.SendRequest(req, stream);
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
        }

        /// <summary>
        /// The drive path goes in the Path parameter, as in the tray and recorder-check requests;
        /// the reply is not read.
        /// </summary>
        public void SetRecorder(string path)
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "SetRecorder");
                req.AddParam("Path", path);
                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    NetworkUtil.SendRequest(req, stream);
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
        }

        public void CloseTray(string path)
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "CloseTray");
                req.AddParam("Path", path);
                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    NetworkUtil.SendRequest(req, stream);
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
        }

        public void OpenTray(string path)
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "OpenTray");
                req.AddParam("Path", path);
                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    NetworkUtil.SendRequest(req, stream);
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
        }

        public bool WaitForDisc()
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "WaitForDisc");
                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    ATLPARSERLib.Parser parser = NetworkUtil.SendRequest(req, stream);

                    // Returns true only when the reply's Result is OK; any other reply, no reply
                    // or a caught exception yields false.
                    return (parser?.Field("Result", "") == "OK");
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
            return false;
        }

        public void SetDestinationAndFile(BurnRequest burnRequest)
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "SetDestinationAndFile");
                // Sends the same numbered item parameters as a burn, but with no burn options and
                // no delete flag, and ignores the reply.
                req.AddParam("BurnRequestId", burnRequest.BurnRequestId);

                for (var i = 1; i <= burnRequest.BurnItems.Count; i++)
                {
                    req.AddParam($"SourceFile{i}", burnRequest.BurnItems[i - 1].SourceFile);
                    req.AddParam($"DestinationFile{i}", burnRequest.BurnItems[i - 1].DestinationFile);
                }
                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    NetworkUtil.SendRequest(req, stream);
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
        }

        public bool IsDriveARecorder(string path)
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "IsDriveARecorder");
                req.AddParam("Path", path);
                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    ATLPARSERLib.Parser parser = NetworkUtil.SendRequest(req, stream);

                    return NoneExceptionConvert.ToBooleanWithDefault(parser?.Field("Path", ""), false);
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
            return false;
        }

        public bool ExecuteBurnRequest(BurnRequest burnRequest)
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "BurnRequest");
                req.AddParam("BurnRequestId", burnRequest.BurnRequestId);
                // The delete setting is sent as True or False text; no other request in this class
                // carries it.
                req.AddParam("DeleteSourceFilesOnCompletion", burnRequest.DeleteSourceFilesOnCompletion.ToString());

                for (var i = 1; i <= burnRequest.BurnItems.Count; i++)
                {
                    req.AddParam($"SourceFile{i}", burnRequest.BurnItems[i - 1].SourceFile);
                    req.AddParam($"DestinationFile{i}", burnRequest.BurnItems[i - 1].DestinationFile);
                }
                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    ATLPARSERLib.Parser parser = NetworkUtil.SendRequest(req, stream);

                    return (parser?.Field("Result", "") == "OK");
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
            return false;
        }

        /// <summary>
        /// Fills the caller's BurnRequest in place and returns whether it did, so
        /// CCD_DVDBurner.ReportStatus raises its event only after a successful refresh.
        /// </summary>
        public bool UpdateStatus(BurnRequest burnRequest)
        {
            try
            {
                Request req = new Request();
                // The status is looked up by the BurnRequestId of the request object passed in.
                req.AddParam("Operation", "GetBurnStatus");
                req.AddParam("BurnRequestId", burnRequest.BurnRequestId);

                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    var parser = NetworkUtil.SendRequest(req, stream);

                    if (parser?.Field("Result", "") == "OK")
                    {
                        // Both fields are written only on OK; on any other outcome they keep their
                        // previous values.
                        burnRequest.CurrentStatus = parser.Field("CurrentStatus", "");
                        burnRequest.BurnerPromptText = parser.Field("BurnerPromptText", "");
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
            return false;
        }

        public bool KillExporterWindows(BurnRequest burnRequest)
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "KillExporterWindows");
                req.AddParam("BurnRequestId", burnRequest.BurnRequestId);
                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    ATLPARSERLib.Parser parser = NetworkUtil.SendRequest(req, stream);

                    return (parser?.Field("Result", "") == "OK");
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
            return false;
        }

        /// <summary>
        /// The answer travels as True or False text together with the request's id; the method
        /// returns true only on a Result of OK.
        /// </summary>
        public bool ConfirmExporterPrompt(BurnRequest burnRequest, bool accept)
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "ConfirmExporterPrompt");
                req.AddParam("BurnRequestId", burnRequest.BurnRequestId);
                req.AddParam("Accept", accept.ToString());
                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    ATLPARSERLib.Parser parser = NetworkUtil.SendRequest(req, stream);

                    return (parser?.Field("Result", "") == "OK");
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
            return false;
        }

        /// <summary>
        /// Called from Dispose when the last instance goes away; the reply is ignored because
        /// Dispose checks for the process afterwards.
        /// </summary>
        private void ShutDownBurner()
        {
            try
            {
                Request req = new Request();
                req.AddParam("Operation", "ShutDown");
                using (NamedPipeClientStream stream = GetVigilBurnerPipe())
                {
                    NetworkUtil.SendRequest(req, stream);
                }
            }
            catch (Exception err)
            {
                _myLogger.Error(err.ToString());
            }
        }

        //****************************************
        // Private:
        //****************************************
        private string GetVigilBurnerExe()
        {
            // Prefer a configured path if provided
            string configured = RegistryUtil.ReadStringValue(
                RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "VigilBurnerExe", "", RegistryView.Default);

            // Tried in order: the registry value, then the application's folder, then the x86
            // folder given by Utils, then the two standard Program Files locations; the first file
            // that exists is used.
            string[] candidates =
            [
                    configured,
                    System.IO.Path.Combine(Utils.GetAppPath(), @"VigilBurner\VigilBurner.exe"),
                    System.IO.Path.Combine(Utils.VigilFolderPathX86(), @"VigilBurner\VigilBurner.exe"),
                    System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"VIGIL\VigilBurner\VigilBurner.exe"),
                    System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), @"VIGIL\VigilBurner\VigilBurner.exe"),
                ];

            foreach (var path in candidates)
            {
                // An unset or empty registry value is skipped rather than tested as a path.
                if (string.IsNullOrEmpty(path)) continue;
                if (System.IO.File.Exists(path)) return path;
            }

            // Fallback to PATH so exception indicates missing VigilBurner.exe rather than path mistake
            return "VigilBurner.exe";
        }

        private NamedPipeClientStream GetVigilBurnerPipe()
        {
            // The server is on the local machine, and the pipe is opened in both directions
            // because requests expect a reply.
            NamedPipeClientStream pipeClient = new NamedPipeClientStream(".", "VigilBurner", PipeDirection.InOut);
            // Waits up to 10000 ms for the server; if it doesn't connect, a TimeoutException is
            // thrown, and the calling method logs it and returns its default.
            pipeClient.Connect(10000);
            return pipeClient;
        }

        private bool IsVigilBurnerRunning()
        {
            // Matches by process name only, the executable's file name without .exe, so a process
            // of that name from any folder counts as running.
            Process[] procs = Process.GetProcessesByName(System.IO.Path.GetFileNameWithoutExtension(GetVigilBurnerExe()));
            if (procs.Length > 0) return true;
            return false;
        }

        /// <summary>
        /// Only the disposing path does work; with disposing false nothing is sent or killed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Any exception during shutdown is swallowed without logging, unlike in the
                    // request methods, so Dispose still marks itself done.
                    try
                    {
                        // The decrement is evaluated first, so each disposed instance lowers the
                        // count even when no process exists; shutdown is attempted only when the
                        // count reaches zero and a process of that name is found.
                        if (Interlocked.Decrement(ref _instanceCount) == 0 && GetProcessesUtil.GetProcessesByName(System.IO.Path.GetFileNameWithoutExtension(GetVigilBurnerExe())).Length > 0)
                        {
                            ShutDownBurner();

                            DateTime start = DateTime.UtcNow;
                            // Polls every 500 ms for up to about 5 seconds and stops early once no
                            // process of that name remains.
                            while ((GetProcessesUtil.GetProcessesByName(System.IO.Path.GetFileNameWithoutExtension(GetVigilBurnerExe())).Length > 0) && ((DateTime.UtcNow - start).TotalSeconds < 5))
                            {
                                Thread.Sleep(500);
                            }

                            // Any process still present after the wait is killed, with a 500 ms
                            // pause after each kill.
                            foreach (var proc in GetProcessesUtil.GetProcessesByName(System.IO.Path.GetFileNameWithoutExtension(GetVigilBurnerExe())))
                            {
                                proc.Kill();
                                Thread.Sleep(500);
                            }
                        }
                    }
                    catch
                    { }
                }
                // Set even when disposing is false, so a later Dispose(true) won't decrement the
                // count.
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
