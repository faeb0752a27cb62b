/*
 * Decides whether an export path is refused. Only with the DVR installed on a machine that is not
 * a local review station, a destination on the system directory's drive root is refused, compared
 * case-insensitively; e.g. "C:\" and "c:\" match.
 */
using System;
using System.IO;
using Vigil.ProductsInstallation;

namespace VIGILClient.BusinessRules;

internal static class ExportDestinationLimitations
{
    internal static bool ShallPreventExportingTo(string targetExportPath)
    {
        bool shallPrevent = false;

        try
        {
            if (LocalVigilDvrInstallationInfo.IsVigilDvrInstalled && !LocalVigilDvrInstallationInfo.IsLocalDVRReviewStation)
            {
                //Do not allow export into the same disk partition.
                string systemDrive = Path.GetPathRoot(Environment.SystemDirectory);
                string exportDestinationDrive = Path.GetPathRoot(targetExportPath);
                shallPrevent = string.Compare(systemDrive, exportDestinationDrive, true) == 0;
            }
        }
        catch (Exception)
        {
            // Any exception while resolving the roots refuses the export.
            shallPrevent = true;
        }

        return shallPrevent;
    }
}
