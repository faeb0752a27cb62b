using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using VIGILClient.VIGILCom.Common;

namespace TelreRex
{
    public static class Utils
    {
        private const string VigilDvrInstallSubPath = "Vigil\\Server"; // For 32-bit, the program is in Program Files, for 64bit, it is in Program Files(x86)
		#region Static Variables
		public const int STACK_BOUNDARY = 64000;
		#endregion
        #region File system utility functions

        public static bool IsRecycleBin(string path)
        {
            if (string.IsNullOrEmpty(path)) return false;
            string clean = Path.GetFileName(path.TrimEnd(Path.DirectorySeparatorChar));
        
            // Generic Windows 10/11 Recycle Bin GUID or Shell Folder ID
            return string.Equals(clean, "$RECYCLE.BIN", StringComparison.OrdinalIgnoreCase) ||
                   clean.EndsWith("{645ff040-5081-101b-9f08-00aa002f954e}", StringComparison.OrdinalIgnoreCase);
        }
        
        public static bool HasMedia(string sPath)
        {
            List<string> supportedExtentions = new List<string> {"*.jpg", "*.jpeg", "*.avi", "*.bmp", "*.mjp", "*.txt", "*.wav", "*.mp4"};
            return DirContainsFilesOrFolders(sPath, supportedExtentions);
        }

        public static bool DirContainsFilesOrFolders(string sPath, List<string> types)
        {
            try
            {
	            foreach (var type in types)
	            {
		            if (Directory.GetFiles(sPath, type).Length > 0)
		            {
			            return true;
		            }
	            }
	            if (Directory.GetDirectories(sPath).Length > 0) return true;
            }
            catch(Exception)
            {

            }
            return false;
        }

        public static bool IsFilenameValid(string sName)
        {
            if(string.IsNullOrEmpty(sName)) return false;
            var chars = Path.GetInvalidFileNameChars().ToList();
            foreach (var c in chars)
            {
                if (sName.Contains(c))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Get the volume type (floppy, CD, local disk, network drive) given a drive letter
        /// or UNC path
        /// </summary>
        public static int GetDriveType(string sExportDrive)
        {
	        int nType = (int)DestinationDriveType.ePathInvalid;

            try
            {
                if (Path.IsPathRooted(sExportDrive))
                {
                    if (sExportDrive.StartsWith(@"\\"))
                    {
                        nType = (int)DestinationDriveType.eREMOTE_EXPORT;
                    }
                    else
                    {
                        nType = (int)new DriveInfo(Path.GetPathRoot(sExportDrive)).DriveType;
                    }
                }
            }
            catch (Exception)
            {
            }
            return nType;
        }

        public static bool IsExportSupportedFile(string file)
        {
	        string ext = Path.GetExtension(file);
            if (!string.IsNullOrEmpty(ext))
            {
                ext = ext.Substring(1, ext.Length - 1);
                switch (ext.ToLower())
                {
                    case "jpg":
                    case "avi":
                    case "bmp":
                    case "mjp":
                    case "txt":
                    case "wav":
                    case "mp4":
                        return true;
                }
            }

            return false;
        }

        public static string GetFileIconByFileType(string sPath)
        {
            if (string.IsNullOrEmpty(sPath)) return "";
            else if (Directory.Exists(sPath)) return "folder";
            
            if(IsExportSupportedFile(sPath))
            {
                var ext = Path.GetExtension(sPath).Substring(1);
                switch (ext)
                {
                    case "jpg": return "jpg";
                    case "bmp": return "bmp";
                    case "avi": return "avi";
                    case "mjp": return "mjp";
                    case "txt": return "txt";
                    case "wav": return "wav";
                    case "mp4": return "mp4";
                }
            }
            
            return "folder";
        }

        public static bool CheckFileName(CDestination dest, string appendString, out string errorMsg, out System.Windows.Forms.DialogResult overwritePromptResult, bool multipleFiles, bool promptForOverwrite)
        {
            errorMsg = "";
            overwritePromptResult = System.Windows.Forms.DialogResult.Cancel;

            if (dest.DestType != DestinationType.eExportSilentSendDrive)
            {
                overwritePromptResult = System.Windows.Forms.DialogResult.Yes;
            }

            if (!string.IsNullOrEmpty(appendString) && !string.IsNullOrEmpty(dest.UnalteredFileName))
            {
                var sPath = Path.GetDirectoryName(dest.UnalteredFileName) ?? string.Empty;
                var sFile = Path.GetFileNameWithoutExtension(dest.UnalteredFileName);
                var sExtentsion = Path.GetExtension(dest.UnalteredFileName);
                dest.FileName = Path.Combine(sPath, sFile + " - " + appendString + sExtentsion);
            }

            if (dest.FileName.Length > 259 && dest.DestType != DestinationType.eExportSilentSendDrive)
            {
                overwritePromptResult = System.Windows.Forms.DialogResult.Cancel;
                errorMsg = Vigil.Localization.Languages.GetLanString("IDS_EXPORT_FILE_NAME_EXCEEDS_X_CHARS").Replace("[XXX]", 259.ToString());
                return false;
            }

            // Validations.             
            if (File.Exists(dest.FileName))
            {
                if (dest.DestType == DestinationType.eExportSilentSendDrive)
                {
                    // New Functionality- because json export and media export can be sent in silent mode without
                    // prompting questions to the user

                    // Generate a new non conflicting file pass.
                    var sSafeRenamePath = GetNonConflictingFileName(dest.FileName);
                    dest.FileName = sSafeRenamePath;
                    dest.UnalteredFileName = sSafeRenamePath;
                    dest.TempFilename = sSafeRenamePath;
                }
                else if (dest.DriveType != DestinationDriveType.eCDR_DVDR)    // CDR requires certain files-- if the UNIX date file exists in the DESTINATION folder, we must try to overwrite it even though we have not prompted to do so
                {
                    if (promptForOverwrite)
                    {
	                    overwritePromptResult = Vigil.Gui.VigilMessageBox.Show("'" + dest.FileName + "' - " + Vigil.Localization.Languages.GetLanString("IDS_FILE_EXISTS"),
                            Vigil.Localization.Languages.GetLanString("IDS_MEDIA_CONTROL") + " - [" + dest.Name + "]",
                            multipleFiles ? System.Windows.Forms.MessageBoxButtons.YesNoCancel : System.Windows.Forms.MessageBoxButtons.YesNo,
                            System.Windows.Forms.MessageBoxIcon.Question);
                    }

                    if (overwritePromptResult == System.Windows.Forms.DialogResult.No)
                    {
                        errorMsg = Vigil.Localization.Languages.GetLanString("IDS_GEN_DEST_ERROR");
                    }
                    else if (overwritePromptResult == System.Windows.Forms.DialogResult.Cancel)
                    {
                        errorMsg = Vigil.Localization.Languages.GetLanString("IDS_EXPORTCANCELLED");
                    }
                    else if (Directory.Exists(dest.FileName))
                    {
                        // The user elected not to overwrite the given FilePath/FileName, but it is a folder not a file, so allow export into that folder.
                        if (!IsFolderWritable(dest.FileName))
                        {
                            errorMsg = Vigil.Localization.Languages.GetLanString("IDS_FOLDER_NOT_WRITEABLE");
                            return false;
                        }
                    }
                    else if (!IsFileWritable(dest.FileName))
                    {
                        errorMsg = Vigil.Localization.Languages.GetLanString("IDS_FILE_NOT_WRITEABLE");
                        return false;
                    }

                    if (string.IsNullOrEmpty(errorMsg))
                    {
                        dest.TempFilename = dest.FileName;
                    }
                }
                else
                {
                    // In the CD/DVD case, try deleting the real target file later, just as we do for non-CD's (otherwise, they'll try to exit to the jukebox later, having forgotten to delete the target and updated mcBatch.Txt)

                    if (!string.IsNullOrEmpty(dest.TempFilename) && !IsFileWritable(dest.TempFilename))
                    {
                        errorMsg = Vigil.Localization.Languages.GetLanString("IDS_TEMP_FILE_ERROR");
                        return false;
                    }

                    // With CDR we can't overwrite b/c the cdr will try to exit to the jukebox before deleting the real target file and/or updating the mcBatch.txt                  
                    if (File.Exists(dest.FileName))
                    {
						if (promptForOverwrite)
						{
							var buttons = multipleFiles ? System.Windows.Forms.MessageBoxButtons.YesNoCancel : System.Windows.Forms.MessageBoxButtons.YesNo;
							overwritePromptResult = Vigil.Gui.VigilMessageBox.Show("'" + dest.FileName + "' - " + Vigil.Localization.Languages.GetLanString("IDS_FILE_EXISTS"),
								Vigil.Localization.Languages.GetLanString("IDS_MEDIA_CONTROL") + " - [" + dest.Name + "]", buttons, System.Windows.Forms.MessageBoxIcon.Question);

							if (overwritePromptResult == System.Windows.Forms.DialogResult.No)
							{
								errorMsg = Vigil.Localization.Languages.GetLanString("IDS_GEN_DEST_ERROR");
							}
							else if (overwritePromptResult == System.Windows.Forms.DialogResult.Cancel)
							{
								errorMsg = Vigil.Localization.Languages.GetLanString("IDS_EXPORTCANCELLED");
							}
							else
							{
								// with CDR, we cannot overwrite, and we are not allowed to during multiple exports to same path, because we don't have shutdown detection to confirm they added all recordings that they wanted before shutting down.                                                                                                                                 
								dest.TempFilename = GenerateTempFileNamesForCDR_DVDR(dest, dest.FileName);
							}
						}
						else
						{
							// Function Misuse--- error- should not be called w/ this flag.
							Vigil.Gui.VigilMessageBox.Show("'" + dest.FileName + "' - " + Vigil.Localization.Languages.GetLanString("IDS_CANNOT_OVERWRITE_CDR"),
								Vigil.Localization.Languages.GetLanString("IDS_MEDIA_CONTROL") + " - [" + dest.Name + "]", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
							return false;
						}
                    }
                }
            }
            else if (dest.DriveType != DestinationDriveType.eCDR_DVDR)    // CDR requires certain files-- if the UNIX date file exists in the DESTINATION folder, we must try to overwrite it even though we have not prompted to do so
            {
                dest.TempFilename = dest.FileName;
            }
            else
            {
                // In the CD/DVD case, try deleting the real target file later, just as we do for non-CD's (otherwise, they'll try to exit to the jukebox later, having forgotten to delete the target and updated mcBatch.Txt)

                if (!string.IsNullOrEmpty(dest.TempFilename) && !IsFileWritable(dest.TempFilename))
                {
                    errorMsg = Vigil.Localization.Languages.GetLanString("IDS_TEMP_FILE_ERROR");//"Unable to write to temporary file";
                    return false;
                }

                // Validations.             
                // With CDR we can't overwrite b/c the cdr will try to exit to the jukebox before deleting the real target file and/or updating the mcBatch.txt
                if (System.IO.File.Exists(dest.FileName))
                {
                    errorMsg = Vigil.Localization.Languages.GetLanString("IDS_CANNOT_OVERWRITE_CDR");//"Unable to overwrite for CDR/DVD Export to same file name. Please change the extension or the file name.";
                    return false;
                }
                else
                {
                    // with CDR, we cannot overwrite, and we are not allowed to during multiple exports to same path, because we don't have shutdown detection to confirm they added all recordings that they wanted before shutting down.                                                                                                                                 
                    dest.TempFilename = GenerateTempFileNamesForCDR_DVDR(dest, dest.FileName);
                }
            }

            return string.IsNullOrEmpty(errorMsg) && dest.TempFilename != null;
        }

        public static string GenerateTempFileNamesForCDR_DVDR(CDestination oDest, string sFileName)
        {
			string sTempFile = string.Empty;

			if (oDest.DriveType == DestinationDriveType.eCDR_DVDR)
			{
				sTempFile = Path.GetTempFileName();

				if(File.Exists(sTempFile))
					File.Delete(sTempFile);
					
				if (sFileName.EndsWith(".avi", StringComparison.OrdinalIgnoreCase))
				{
					sTempFile = sTempFile + ".avi";
				}
				if (sFileName.EndsWith(".txt", StringComparison.OrdinalIgnoreCase))
				{
					sTempFile = sTempFile + ".txt";
				}
			}

			return string.IsNullOrEmpty(sTempFile) ? sFileName : sTempFile;
        }

        // Rename the file to overcome any conflicting file pass.
        public static string GetNonConflictingFileName(string sPath)
        {
            if (!File.Exists(sPath))
            {
                return sPath;
            }

            string sFolderPath = Path.GetDirectoryName(sPath);
            string sFileName = Path.GetFileNameWithoutExtension(sPath);
            string sExtension = Path.GetExtension(sPath);

            for (int i = 1; i < Int32.MaxValue; i++)
            {
                string newFileName = $"{sFileName}({i}){sExtension}";
                string newFilePath = Path.Combine(sFolderPath, newFileName);

                if (!File.Exists(newFilePath))
                {
                    return newFilePath;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Can temporary files  be written to the specified folder path?
        /// </summary>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        public static bool IsFolderWritable(string folderPath)
        {
            try
            {
                // Attempt to create a temporary file in the specified folder
                string tempFilePath = Path.Combine(folderPath, Path.GetRandomFileName());
                using (File.Create(tempFilePath))
                {
                    // File creation successful, indicating write permission
                }

                // Remove the temporary file to clean up
                File.Delete(tempFilePath);
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                // Access denied, indicating a lack of write permission
                return false;
            }
            catch (IOException)
            {
                // Other IO-related exceptions indicate the folder path does not exist or is invalid
                return false;
            }
        }

        public static bool IsFileWritable(string filePath)
        {
            try
            {
                using (FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.Write))
                    return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }

        public static bool CheckRemoteServerFileExists(string sIP, int nPort, string sPath, bool bEncryptData)
        {
            var fileExists = false;
            var req = new CRequest();
            ATLPARSERLib.Parser pars = new ATLPARSERLib.Parser();

            req.EncryptData = bEncryptData;
            req.ServerCommand = ATLREQUESTLib.eCommand.eExportCommand;
            req.AddParam("Operation", "CheckFileExists");
            req.AddParam("Path", sPath);

            var oIPSock = new ATLSOCKETLib.IPSocket();
            oIPSock.Timeout = 5; //  SENDANDRECEIVE_TIMEOUT = 5 sec

            ChunkParsData(ref pars, oIPSock.Connect(sIP, nPort, req.DataEx(), false, false));
            if (pars?.Field("Result", "") == "OK")
            {
                fileExists = Vigil.Utils.NoneExceptionConvert.ToBooleanWithDefault(pars.Field("FileExists", ""), false);
            }

            return fileExists;
        }

        public static void ChunkParsData(ref ATLPARSERLib.Parser pars, string sData)
        {
            int nDataLength = 0;
            if (sData != null)
            {
                nDataLength = sData.Length;
            }

            if (nDataLength < STACK_BOUNDARY)
            {
                pars.Data = sData;                
            }
            else
            {
                // Break it into chunks-- streaming expiremental
                int nNumChunks = nDataLength / STACK_BOUNDARY;
                if ((nNumChunks * STACK_BOUNDARY) < nDataLength)
                {
                    nNumChunks += 1;
                }
                for (int i = 0; i < nNumChunks; i++)
                {
                    // Pad out the dataChunk each time so we can stream entire message
                    string dataChunk = sData.Substring(i * STACK_BOUNDARY, Math.Min(STACK_BOUNDARY, sData.Length - (i * STACK_BOUNDARY)));
                    pars.DataChunk(dataChunk);
                }
            }
            pars.DataEnd();
        }

        public static ATLPARSERLib.Parser SendRemoteServerRequest(string sIP, int nPort, CRequest req, bool blockUI = true, bool showErrors = true)
        {
            var oIPSock = new ATLSOCKETLib.IPSocket()
            {
                Timeout = 30000,
                ShowProgressWnd = true,
                STStyleProgress = false
            };

            var pars = new ATLPARSERLib.Parser();
            Utils.ChunkParsData(ref pars, oIPSock.Connect(sIP, nPort, req.DataEx(), blockUI, showErrors));
            return pars;
        }

        #endregion

        #region Messages

        // NOTE-- Cannot use a static constructor here because .NET won't support Resources.Resources within
        // static contexts once Vigil Library is built.
        
        public static string GetVigilAppPath()
        {
            var programFilesFolder = Environment.GetFolderPath(Environment.Is64BitOperatingSystem 
                ? Environment.SpecialFolder.ProgramFilesX86 
                : Environment.SpecialFolder.ProgramFiles);

            return Path.Combine(programFilesFolder, VigilDvrInstallSubPath);
        }

        public static string VigilFolderPathX86()
        {
            string path = RegistryUtil.ReadStringValue(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "DevelopmentAppPath");
            if (string.IsNullOrEmpty(path))
            {
                var defaultPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Vigil");
                path = RegistryUtil.ReadStringValue(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "AppPath", defaultPath);
            }
            return StringUtil. AddTrailingBackslash(path);
        }

        public static string GetPathPart(string sfilename)
        {
            return Path.GetDirectoryName(sfilename);
        }
        
        public static string GetDVPlayerPath()
        {
	        List<string> paths = new List<string>
	        {
		        @"C:\Program Files\VIGIL\Utility\DV Player\DV Player64.exe",
		        @"C:\Program Files (x86)\Vigil\Software\DV Player.exe",
		        @"D:\projects\VIGIL64\DV_Player\x64\Release\DV Player64.exe"
	        };

            foreach (var sfile in paths)
            {
                if(File.Exists(sfile))
                {
                    return sfile;
                }
            }

            return "";
        }

        public static string[] GetAutoRunFiles()
        {
            var vals = new List<string>();
	        List<string> paths = new List<string>
	        {
		        @"C:\Program Files (x86)\Vigil\Software\AutoRun.exe",
		        @"D:\projects\VIGIL\AutoRun\Release\AutoRun.exe"
	        };

	        List<string> fileNames = new List<string>
	        {
		        @"C:\Program Files (x86)\Vigil\Software\AUTORUN.INF",
		        @"D:\projects\VIGIL\AutoRun\Support\AUTORUN.INF"
	        };

	        List<string> iconNames = new List<string>
	        {
		        @"C:\Program Files (x86)\Vigil\Software\Player.ico",
		        @"D:\projects\VIGIL\AutoRun\Support\Player.ico"
	        };

			foreach (var sfile in paths)
            {
                if(File.Exists(sfile))
                {
                    vals.Add(sfile);
                    break;
                }
            }

            foreach (var sfile in fileNames)
            {
                if(File.Exists(sfile))
                {
                    vals.Add(sfile);
                    break;
                }
            }

            foreach (var sfile in iconNames)
            {
                if(File.Exists(sfile))
                {
                    vals.Add(sfile);
                    break;
                }
            }

            return vals.ToArray();
        }

        public static string GetFilePath(string sPath, string sFileName)
        {
            if (File.Exists(Path.Combine(sPath, sFileName)))
            {
                return Path.Combine(sPath, sFileName);
            }
            else
            {
                return "";
            }
        }
        
        public static void CopyDVPlayer(string sDestPath)
        {
            try
            {
                string sSrc = GetDVPlayerPath();
                if (!string.IsNullOrEmpty(sSrc))
                {
                    string sDst = Path.Combine(sDestPath, Path.GetFileName(sSrc));
                    File.Copy(sSrc, sDst);
                }

            }
            catch (Exception)
            {

            }
        }

        public static bool CopyFolder(string src, string dst, bool bRecursive)
        {
            var retVal = false;
            try
            {
                if (Directory.Exists(src))
                {
                    Directory.CreateDirectory(dst);
                    var files = Directory.GetFiles(src).ToList();

                    foreach (var f in files)
                    {
                        File.Copy(f, Path.Combine(dst, Path.GetFileName(f)));
                    }

                    if (bRecursive)
                    {
                        var folders = Directory.GetDirectories(src).ToList();

                        foreach (var s in folders)
                        {
                            DirectoryInfo fi = new DirectoryInfo(s);
                            if (!CopyFolder(s, Path.Combine(dst, fi.Name), bRecursive))
                                return false;
                        }
                    }
                }
                retVal = true;
            }
            catch (Exception)
            {

            }

            return retVal;
        }

        public static bool IsSubFolder(string src, string dst)
        {
            return (src.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar).StartsWith(dst.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.Ordinal);
        }

        public static List<string> Explode(string sList, string sDelim = ",", bool bIncludeEmptyStrings = true, bool bUniqueEntries = false, bool bTrimWhiteSpace = false)
        {
            var buff = new List<string>();
            var dataArray = sList.Split(sDelim.ToCharArray()).ToList();
            foreach (var data in dataArray)
            {
                string val = data;
                if (bTrimWhiteSpace)
                {
                    val = data.Trim();
                }

                if (val.Length > 0 || bIncludeEmptyStrings)
                {
                    if (bUniqueEntries && val.Length > 0)
                    {
                        if (!buff.Contains(val))
                        {
                            buff.Add(val);
                        }
                    }
                    else
                    {
                        buff.Add(val);
                    }
                }
            }
            return buff;
        }

        public static string Implode(List<string> src, string sDelim)
        {
            return string.Join(sDelim, src);
        }

        public static void LaunchVirtualKeyboard()
        {
            try
            {
	            foreach (var process in System.Diagnostics.Process.GetProcesses())
	            {
		            if (process.ProcessName.ToLower() == "osk")
		            {
			            return; // Already running, do not launch another instance
		            }
	            }

	            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo() { FileName = @"osk.exe" });
            }
            catch
            {
            }
        }

        public static string BuildIncludePath(bool bIncludeAutoRun = true)
        {
            string sFilesToInclude = "";
            string sFile = GetDVPlayerPath();
            if (!string.IsNullOrEmpty(sFile))
            {
                sFilesToInclude = sFilesToInclude + sFile + ";";
            }

            if (bIncludeAutoRun)
            {
                var aFiles = GetAutoRunFiles();
                foreach (var s in aFiles)
                {
                    sFilesToInclude = sFilesToInclude + s + ";";
                }
            }

            return sFilesToInclude;
        }

        /// <summary>
        /// Aligns the top of Control ctl with the top of Control anchor
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="anchor"></param>
        public static void AlignTops(System.Windows.Forms.Control ctl, System.Windows.Forms.Control anchor)
        {
            ctl.Top = anchor.Top;
        }

        /// <summary>
        /// Aligns the leftmost part of ctl with the letmost part of anchor
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="anchor"></param>
        public static void AlignLefts(System.Windows.Forms.Control ctl, System.Windows.Forms.Control anchor)
        {
            ctl.Left = anchor.Left;
        }

        /// <summary>
        /// Aligns the bottom of Control ctl with the bottom of Control anchor
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="anchor"></param>
        public static void AlignBottoms(System.Windows.Forms.Control ctl, System.Windows.Forms.Control anchor)
        {
            ctl.Top = anchor.Top + anchor.Height - ctl.Height;
        }

        /// <summary>
        /// Aligns the right part of ctl with the right part of anchor
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="anchor"></param>
        public static void AlignRights(System.Windows.Forms.Control ctl, System.Windows.Forms.Control anchor)
        {
            ctl.Left = anchor.Left + anchor.Width - ctl.Width;
        }

        /// <summary>
        /// Centers the left parts of ctl with the anchor
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="anchor"></param>
        public static void AlignCenters(System.Windows.Forms.Control ctl, System.Windows.Forms.Control anchor)
        {
            ctl.Left = anchor.Left + (anchor.Width - ctl.Width) / 2;
        }

        /// <summary>
        /// Centers the middles of ctl and the anchor
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="anchor"></param>
        public static void AlignMiddles(System.Windows.Forms.Control ctl, System.Windows.Forms.Control anchor)
        {
            ctl.Top = anchor.Top + (anchor.Height - ctl.Height) / 2;
        }

        /// <summary>
        /// Aligns ctl below anchor
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="anchor"></param>
        /// <param name="nPadding"></param>
        public static void AlignBelow(System.Windows.Forms.Control ctl, System.Windows.Forms.Control anchor, int nPadding = 60)
        {
            ctl.Top = anchor.Top + anchor.Height + nPadding;
        }

        /// <summary>
        /// Aligns ctl above anchor
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="anchor"></param>
        /// <param name="nPadding"></param>
        public static void AlignAbove(System.Windows.Forms.Control ctl, System.Windows.Forms.Control anchor, int nPadding = 60)
        {
            ctl.Top = anchor.Top - ctl.Height - nPadding;
        }

        /// <summary>
        /// Aligns control left or right and the middle of anchor
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="anchor"></param>
        /// <param name="nPadding"></param>
        /// <param name="bRightSide"></param>
        public static void AlignBeside(System.Windows.Forms.Control ctl, System.Windows.Forms.Control anchor, int nPadding = 60, bool bRightSide = true)
        {
            if (bRightSide)
            {
                ctl.Left = anchor.Left + anchor.Width + nPadding;
            }
            else
            {
                ctl.Left = anchor.Left - ctl.Width - nPadding;
            }
        }

        // Get the path of "Vigil/DVR/Security+"
        public static string GetAppPath()
        {
			return "/opt/belbeTec/VIGIL/";
		}

        #endregion
    }

}
