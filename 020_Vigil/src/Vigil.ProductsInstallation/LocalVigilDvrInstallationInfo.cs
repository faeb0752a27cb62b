using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Vigil.Core;

namespace Vigil.ProductsInstallation
{
    /// <summary>
    /// The recording server installed on this machine, found where the registration program looks
    /// for it: its service under Program Files\VIGIL.
    /// </summary>
    public static class LocalVigilDvrInstallationInfo
    {
        private const string SERVER_SERVICE_EXE = @"Server\Service\svcvigil.exe";

        /// <summary>The server's file version; null when no server is installed.</summary>
        public static FileVersionInfo Version
        {
            get
            {
                string exe = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "VIGIL", SERVER_SERVICE_EXE);
                return File.Exists(exe) ? FileVersionInfo.GetVersionInfo(exe) : null;
            }
        }

        public static bool IsVigilDvrInstalled => Version != null;

        /// <summary>A review station plays back footage and records none.</summary>
        public static bool IsLocalDVRReviewStation =>
            CRegistry.ReadRegKey(RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "HardwareDeviceDriver", "") == "REVIEWSTATION";
    }
}
