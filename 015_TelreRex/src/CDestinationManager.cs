using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TelreRex
{
    public delegate void ValidatePathEventHandler(string sPath, ref bool bIsValid);

    /// <summary>
    /// Keeps a list of destinations loaded from the registry, lets the user add, edit and delete
    /// them, and saves them back through CDestinations.
    /// </summary>
    public class CDestinationManager
    {
        private RegistryKey m_eKeyRoot;
        private string m_sKeyPathRoot;
        private List<CDestination> m_colDests = new List<CDestination>();

        /// <summary>
        /// Raised with each path the user picks; a handler clears bIsValid to refuse it.
        /// </summary>
        public event ValidatePathEventHandler ValidatePath;

        public bool AlwaysIncludeDvPlayer { get; set; }

        public CDestinationManager()
        {
        }

        public CDestinationManager(RegistryKey eKeyRoot, string sKeyPathRoot)
        {
            m_eKeyRoot = eKeyRoot;
            m_sKeyPathRoot = sKeyPathRoot;
        }

        /// <summary>
        /// Loads the destinations under the key; with types given, only those types are kept.
        /// </summary>
        public void Load(RegistryKey eKeyRoot, string sKeyPathRoot, CDestinationTypes oTypes = null)
        {
            m_eKeyRoot = eKeyRoot;
            m_sKeyPathRoot = sKeyPathRoot;
            m_colDests = CDestinations.LoadDestinations(eKeyRoot, sKeyPathRoot)
                .Where(d => oTypes == null || oTypes.Contains(d.DestType)).ToList();
        }

        public void Save(RegistryKey eKeyRoot, string sKeyPathRoot)
        {
            CDestinations.SaveDestinations(m_colDests, eKeyRoot, sKeyPathRoot);
        }

        public List<CDestination> LoadDestinationsByTypes(DestinationType[] aTypes)
        {
            return CDestinations.LoadDestinations(m_eKeyRoot, m_sKeyPathRoot).Where(d => aTypes.Contains(d.DestType)).ToList();
        }

        public List<CDestination> GetDestinations(DestinationType eType)
        {
            return m_colDests.Where(d => d.DestType == eType).ToList();
        }

        /// <summary>
        /// Asks for a folder and adds it as a destination of the given type. Returns false when the
        /// user cancels, the path is refused or it is already a destination. A destination that
        /// needs a registered module is never added: the registration is the client's to check.
        /// </summary>
        public bool AddDestination(DestinationType eType, bool bNoNeedModuleRegistered = false)
        {
            if (!bNoNeedModuleRegistered)
            {
                return false;
            }
            string sPath = BrowseForFolder("");
            if (sPath == null || !IsPathValid(sPath) || FindDestination(sPath) != null)
            {
                return false;
            }

            m_colDests.Add(new CDestination
            {
                Name = sPath,
                Path = sPath,
                RootPath = Path.GetPathRoot(sPath),
                DestType = eType,
                DriveType = (DestinationDriveType)Utils.GetDriveType(sPath)
            });
            return true;
        }

        /// <summary>
        /// With no new destination given, asks for a new folder for the one at sPath and returns it
        /// in newDest, which stays null when the user cancels. The edit is kept only when the path
        /// is accepted; sPath then holds the new path.
        /// </summary>
        public bool EditDestination(ref string sPath, ref CDestination newDest)
        {
            CDestination oDest = FindDestination(sPath);
            if (oDest == null)
            {
                return false;
            }

            if (newDest == null)
            {
                string sNewPath = BrowseForFolder(sPath);
                if (sNewPath == null)
                {
                    return false;
                }
                newDest = oDest.Clone();
                newDest.Path = sNewPath;
                newDest.RootPath = Path.GetPathRoot(sNewPath);
                newDest.DriveType = (DestinationDriveType)Utils.GetDriveType(sNewPath);
                if (oDest.Name == oDest.Path)
                {
                    newDest.Name = sNewPath;
                }
            }

            if (!IsPathValid(newDest.Path))
            {
                return false;
            }

            m_colDests[m_colDests.IndexOf(oDest)] = newDest;
            sPath = newDest.Path;
            return true;
        }

        public bool DeleteDestination(string sPath)
        {
            CDestination oDest = FindDestination(sPath);
            return oDest != null && m_colDests.Remove(oDest);
        }

        private CDestination FindDestination(string sPath)
        {
            return m_colDests.FirstOrDefault(d => string.Equals(d.Path, sPath, StringComparison.OrdinalIgnoreCase));
        }

        private bool IsPathValid(string sPath)
        {
            bool bIsValid = true;
            ValidatePath?.Invoke(sPath, ref bIsValid);
            return bIsValid;
        }

        /// <summary>
        /// Returns the chosen folder with a trailing backslash, or null when cancelled.
        /// </summary>
        private static string BrowseForFolder(string sSelectedPath)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = sSelectedPath;
                return dlg.ShowDialog() == DialogResult.OK ? StringUtil.EnsurePlatformTrailingSlash(dlg.SelectedPath) : null;
            }
        }
    }
}
