// Stand-in for the ATLFILESYSTEMLib COM library (the client's file-system helper), which is not in
// the tree. Only what the callers use: FileSystem.IsDriveWriteable, the check that an export
// destination can take files before anything is written to it.
using System;
using System.IO;

namespace ATLFILESYSTEMLib
{
    public class FileSystem
    {
        /// <summary>
        /// True when a file can be created and removed in the folder. A missing folder is created
        /// first when bCreateFolder is set; otherwise it makes the answer false.
        /// </summary>
        public bool IsDriveWriteable(string sPath, bool bCreateFolder)
        {
            try
            {
                if (!Directory.Exists(sPath))
                {
                    if (!bCreateFolder) return false;
                    Directory.CreateDirectory(sPath);
                }
                string probe = Path.Combine(sPath, Guid.NewGuid().ToString("N") + ".tmp");
                File.WriteAllBytes(probe, new byte[0]);
                File.Delete(probe);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
