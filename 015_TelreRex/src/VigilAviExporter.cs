/*
 * Runs the external VigilAviExporter program for one export and tracks it. Export writes the
 * ExportParameters as JSON to a new temporary file and starts the executable with that file's path
 * as its only argument. Callers then poll IsRunning and, once it is false, read Succeeded. Dispose
 * kills the process if it is still running and deletes the temporary file.
 */
using Newtonsoft.Json;
using System.Diagnostics;
using System.IO;
using Vigil.Utils;

using Vigil.Log;

namespace TelreRex
{
    class VigilAviExporter : System.IDisposable
    {
        static readonly Vigil.Log.ILogger _myLogger = Vigil.Log.LogService.GetLogger();
        Process exporterProcess = null;
        bool disposedValue = false;

        /// <summary>
        /// Serialized with Json.NET using these property names as the JSON keys, so renaming a
        /// property changes the file that the exporter reads.
        /// </summary>
        internal class ExportParameters
        {
            public string[] ExportFiles { get; set; } = new string[0];
            public string StartTime { get; set; }
            public string EndTime { get; set; }
            public int Channel { get; set; }
            public string SiteName { get; set; } = "";
            public string CameraName { get; set; } = "";
            public string DigitalPresetSourceInfo { get; set; }
            public int AudioChannel { get; set; } = -1; // Only used for AUDIO exports
            /// <summary>
            /// The default value has all 32 bits set, the same as in RemoteExportItem.
            /// </summary>
            public uint DataOSDColumnMaskHiRes { get; set; } = 4294967295;
            public uint DataOSDColumnMaskLoRes { get; set; } = 4294967295;
            public int OverlayTextType { get; set; }
            public string DataOSDFile { get; set; }
        }
        readonly ExportParameters exportParams;
        string exportRequestFile;

        public VigilAviExporter(ExportParameters exportParams)
        {
            this.exportParams = exportParams;
        }

        public void Export()
        {
            try
            {
                // GetTempFileName creates an empty, uniquely named file that is then overwritten
                // with the JSON. The path is kept so that Dispose can delete it.
                exportRequestFile = Path.GetTempFileName();
                File.WriteAllText(exportRequestFile, JsonConvert.SerializeObject(exportParams));

                exporterProcess = Process.Start(GetVigilAviExporterExe(), exportRequestFile);
            }
            catch
            {
                // On any failure exporterProcess stays null, so IsRunning and Succeeded both
                // return false.
                _myLogger.Error("VigilAviExporter: Failed to start export.");
            }
        }

        public bool IsRunning()
        {
            return exporterProcess != null && exporterProcess.HasExited == false;
        }

        /// <summary>
        /// ExitCode is only available after the process has exited, so call this only once
        /// IsRunning returns false. An exit code of 0 counts as success.
        /// </summary>
        public bool Succeeded()
        {
            return exporterProcess != null && exporterProcess.ExitCode == 0;
        }

        string GetVigilAviExporterExe()
        {
            // Candidates are tried in order and the first existing file wins: the registry
            // setting, then next to this application, then the x86 Vigil folder, then the two
            // Program Files locations.
            string[] paths = {  // Use the registry path when you can
                                RegistryUtil.ReadStringValue(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "VigilAviExporterExe"),
                                Path.Combine(Utils.GetAppPath(), @"VigilAviExporter\VigilAviExporter.exe"),
                                Path.Combine(Utils.VigilFolderPathX86(), @"VigilAviExporter\VigilAviExporter.exe"),
                                Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), @"VIGIL\VigilAviExporter\VigilAviExporter.exe"),
                                Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86), @"VIGIL\VigilAviExporter\VigilAviExporter.exe"),
                             };
            foreach (string path in paths)
            {
                // An unset registry value comes back as ReadStringValue's empty default and is
                // skipped.
                if (string.IsNullOrEmpty(path))
                {
                    continue;
                }
                if (File.Exists(path))
                {
                    return path;
                }
            }

            return "VigilAviExporter.exe"; // Rely on the PATH
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // HasExited and Kill can throw, for example if the process ends in between,
                    // and the outer catch keeps Dispose from throwing.
                    try
                    {
                        // Kills only the exporter process started here.
                        if (exporterProcess != null && !exporterProcess.HasExited)
                        {
                            exporterProcess.Kill();
                        }

                        // File.Delete throws for a null path when Export was never called, and
                        // that error, like any other delete error, is ignored.
                        try
                        {
                            File.Delete(exportRequestFile);
                        }
                        catch { }
                    }
                    catch { }
                }

                // Set even when cleanup failed, so a second Dispose does nothing.
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            System.GC.SuppressFinalize(this);
        }
    }
}
