/*
 * Tells whether automatic logoff should be held back. It returns true while the export parameters
 * form is checking media, while ExportCore reports an export in progress, or when the last export
 * status timestamp stored in the current user's registry is within ten seconds of now, in either
 * direction.
 */
using Vigil.General;
using Vigil.Core;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.QuickExport;
using Microsoft.Win32;
using System;

namespace VIGILClient.MainUI
{
    static class AutoLogoffHelper
    {
        public static bool IsAutoLogoffBlocked()
        {
            if (Program.MainForm.ExportingParamsForm != null
                && Program.MainForm.ExportingParamsForm.IsCheckingMedia)
                return true;
            if (ExportCore.Instance.IsExporting)
                return true;

            string lastExportStatusTimestamp = CRegistry.ReadRegKey(Registry.CurrentUser,
                "Software\\ZENLELIX Tech\\Vigil DVR", "LastExportStatusTimestamp", "");
            System.DateTime timestamp;
            if (System.DateTime.TryParse(lastExportStatusTimestamp, out timestamp))
                return Math.Abs((System.DateTime.UtcNow - timestamp).TotalSeconds) < 10;

            return false;
        }
    }
}
