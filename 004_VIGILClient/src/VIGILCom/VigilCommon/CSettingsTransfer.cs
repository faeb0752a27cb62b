/*
 * Exports the client's settings into one XML file and imports them back. Export copies two
 * registry subtrees through a temporary file: the client key under the current user and its
 * Destinations subkey under the local machine. It also adds every local app data .dat file except
 * per-monitor logs and, optionally, the .smp site maps, each as a child element of a client root.
 * Import checks the file's shape, replays the registry exports, then writes each named file back
 * into its folder. Both raise Progress with a running index, and Cancel sets a flag that their
 * loops check between files.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using VIGILClient;
using VIGILClient.ClientSettings;
using VIGILClient.MainUI;
using Vigil.Core;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Settings;
namespace VIGILClient.VIGILCom.VigilCommon
{
    internal class CSettingsTransfer
    {
        /// <summary>
        /// Receives a display name (a file path, a name attribute or a localized label for the
        /// registry step) and the current index, which counts up toward FileCount.
        /// </summary>
        public delegate void ProgressHandler(string sFileName, int nFileIndex);
        /// <summary>
        /// Keeps the event's backing delegate out of serialization, so subscribers are not
        /// serialized along with the object.
        /// </summary>
        [field: NonSerialized]
        public event ProgressHandler Progress;
        private int m_nFileCount;
        private int m_nFileIndex;
        private bool m_bCancelled;
        /// <summary>
        /// Appended to the client's registry path to select the subkey that is exported from and
        /// imported into the local machine hive.
        /// </summary>
        private readonly string DESTINATIONS_KEY = "\\Destinations";
        /// <summary>
        /// Only sets a flag. Export and Import both clear it when they start, so a call made before
        /// either begins has no effect, and a call during a run stops it at the next file boundary.
        /// </summary>
        public void Cancel()
        {
            m_bCancelled = true;
        }

        /// <summary>
        /// Export sets this to the number of .dat files plus, with site maps, .smp files. Import
        /// sets it to the number of root children. Export counts log .dat files it later skips, so
        /// its last index can stay below this.
        /// </summary>
        public int FileCount
        {
            get { return m_nFileCount; }
        }
        public bool Cancelled
        {
            get { return m_bCancelled; }
        }

        /// <summary>
        /// Returns false when the early check on the listed .dat files trips or when deleting or
        /// saving the destination throws. Otherwise it returns true, including after a cancel, in
        /// which case nothing is written.
        /// </summary>
        public bool Export(string sDestinationFileName, bool bExportSiteMaps)
        {
            m_nFileCount = 0;
            // This listing feeds only the early check and the count; the .dat files are listed
            // again below when they are actually exported.
            string[] sFiles = Directory.GetFiles(VigilClientDataPath.VigilClientLocalAppDataPath, "*.dat");

            if (sFiles.Length > 0 && sFiles[0].Length <= ("dat").Length)
            {
                VigilMessageBox.Show("No settings available to export.  Settings can not be exported until changes have been made.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            m_nFileCount = sFiles.Length;

            if (bExportSiteMaps)
            {
                string dir = (string)(SettingsManager.GetSettingInstance<SitemapsSettings>().TopLevelMapDirectory);
                if (Directory.Exists(dir))
                {
                    string[] localMapFiles = Directory.GetFiles(dir, "*.smp");
                    if (localMapFiles.Length > 0)
                    {
                        // Appends the site map paths after the .dat paths so the count covers
                        // both, e.g. 5 .dat and 2 .smp files give a FileCount of 7.
                        Array.Resize(ref sFiles, sFiles.Length + localMapFiles.Length);
                        localMapFiles.CopyTo(sFiles, m_nFileCount);
                        m_nFileCount += localMapFiles.Length;
                    }
                }
            }

            //Create a XML document:
            var xmlDoc = new System.Xml.XmlDocument();
            if (xmlDoc.DocumentElement != null)
                xmlDoc.RemoveChild(xmlDoc.DocumentElement);
            // Every exported entry is appended under this root, and Import counts its children to
            // set FileCount.
            xmlDoc.AppendChild(xmlDoc.CreateElement("client"));

            //Default to a export to the LocalAppData folder:
            if (sDestinationFileName.Length == 0)
                sDestinationFileName = VigilClientDataPath.VigilClientLocalAppDataPath + COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient) + ".xml";

            m_nFileIndex = 0;
            // One temporary file serves both registry exports: each export writes it and its
            // contents are copied into the document before the next export reuses it.
            string sTempFileName = CGlobals.GetAppTempFile(true);
            // Index 0 is reported for the registry step; each file below increments the index
            // first, so files are reported as 1, 2 and so on.
            Progress?.Invoke(Languages.GetLanString("IDS_GENERAL_SETTINGS", false), m_nFileIndex);
            m_bCancelled = false;

            if (!m_bCancelled)
            {
                //Export reg keys
                //Current User
                if (CRegistry.ExportRegKeysToFile(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", sTempFileName))
                {
                    // Registry exports are stored as text in CDATA without a name attribute;
                    // Import finds them by the element name reg alone.
                    ExportFileContentsToXMLNode(xmlDoc, sTempFileName, "reg", false, true);
                }

                //LocalMachine for Destinations key
                if (CRegistry.ExportRegKeysToFile(Registry.LocalMachine, "Software\\ZENLELIX Tech\\Vigil Client" + DESTINATIONS_KEY, sTempFileName))
                {
                    // The local machine export gets its own regLM element so Import can write it
                    // back to the same hive.
                    ExportFileContentsToXMLNode(xmlDoc, sTempFileName, "regLM", false, true);
                }

                try
                {
                    // Failure to remove the temporary file is ignored and does not stop the
                    // export.
                    if (File.Exists(sTempFileName))
                        File.Delete(sTempFileName);
                } catch (Exception e) { }

                // Export all data files besides logs.  Note: log files will be saved in the set log files.
                // But other settings (for example: logging on/off and log sizes) need to be saved.  
                // Setting settings will handle making sure the locations, reference IPs, and server IPs are correct.
                string sPattern = @"Monitor\d+Log\.dat$";
                // The pattern is matched against full paths and anchored only at the end, so a
                // path ending in Monitor12Log.dat is skipped while MonitorLog.dat, with no digits,
                // is exported.
                string[] sDatFiles = Directory.GetFiles(VigilClientDataPath.VigilClientLocalAppDataPath, "*.dat");

                for (int nCount = 0; nCount < sDatFiles.Length; nCount++)
                {
                    if (sDatFiles[nCount].Length > 0 && !System.Text.RegularExpressions.Regex.Match(sDatFiles[nCount], sPattern).Success && (!m_bCancelled))
                    {
                        m_nFileIndex++;
                        Progress?.Invoke(sDatFiles[nCount], m_nFileIndex);
                        // Settings files are stored as text, with their file name in the name
                        // attribute.
                        ExportFileContentsToXMLNode(xmlDoc, sDatFiles[nCount], "dat", true, false);
                    }
                }

                //Export Site Maps in local directory
                if (bExportSiteMaps)
                {
                    string dir = (string)(SettingsManager.GetSettingInstance<SitemapsSettings>().TopLevelMapDirectory);
                    if (Directory.Exists(dir))
                    {
                        string[] localMapFiles = Directory.GetFiles(dir, "*.smp");
                        for (int i = 0; i < localMapFiles.Length; i++)
                        {
                            if ((localMapFiles[i].Length > 0) && (!m_bCancelled))
                            {
                                m_nFileIndex++;
                                Progress?.Invoke(localMapFiles[i], m_nFileIndex);
                                // Site maps are stored as base64 of their raw bytes, also with
                                // their file name.
                                ExportFileContentsToXMLNode(xmlDoc, localMapFiles[i], "smp", true, true);
                            }
                        }
                    }
                }

                //Save to XML:
                if (!m_bCancelled)
                {
                    try
                    {
                        // The old file is removed first so an earlier export never survives. If
                        // saving fails the method returns false.
                        File.Delete(sDestinationFileName); // Start fresh
                        xmlDoc.Save(sDestinationFileName);
                    }
                    catch (Exception e) { return false; }
                }
            }
            return true;
        }

        /// <summary>
        /// Adds one element named sElementName under the root holding the file's contents. A
        /// missing or empty file adds nothing, so Import never sees an element for it. With bBinary
        /// the bytes become base64 text; otherwise the text goes into a CDATA section.
        /// </summary>
        private void ExportFileContentsToXMLNode(System.Xml.XmlDocument oXML,
            string sFileName, string sElementName, bool bPersistFileName, bool bBinary)
        {
            string sContents = null;
            byte[] binaryContents = null;
            bool bMissingFile = false;
            // The file is read once here to test for emptiness and again below for its contents.
            if ((File.Exists(sFileName)) && (File.ReadAllBytes(sFileName).Length > 0))
            {
                if (bBinary)
                    binaryContents = File.ReadAllBytes ( sFileName);
                else
                {
                    sContents = File.ReadAllText(sFileName);
                }
            }
            else
                bMissingFile = true;

            
            if (!bMissingFile)
            {
                var oNode = oXML.CreateElement (sElementName);
                // Keeps only the part after the last backslash, e.g. a\b\Settings.dat gives
                // Settings.dat; Import skips names that still carry path parts.
                if (bPersistFileName) oNode.SetAttribute ("name", sFileName.Substring(sFileName.LastIndexOf("\\") + 1));
                //Check for invalid XML data:
                if (!string.IsNullOrEmpty(sContents) && 
                    (sContents.IndexOf("]]>") >= 0))
                {
                    //Convert and reset content values:
                    binaryContents =  Encoding.Convert(Encoding.Unicode, Encoding.Default, Encoding.Unicode.GetBytes(sContents));
                    sContents = string.Empty;
                    // A CDATA section cannot contain ]]>, so such text is stored as base64
                    // instead. Import tells the two forms apart by node type, not by element name,
                    // so a converted .dat entry is restored from its bytes.
                    bBinary = true;
                }
                //Add XML:
                if (bBinary) oNode.InnerText = Convert.ToBase64String(binaryContents);
                else oNode.AppendChild(oXML.CreateCDataSection(sContents));
                //Store XML Node:
                oXML.DocumentElement.AppendChild(oNode);
            }
        }

        /// <summary>
        /// Returns true only if the file loads, has exactly one reg and at least one dat element,
        /// the registry import reports success and no cancel occurs. A load failure returns false
        /// with nothing changed.
        /// </summary>
        public bool Import(string sSourceFileName)
        {
            //Load XML file:
            bool bImported = false;
            var oXML = new System.Xml.XmlDocument();

            //Default to a import from the LocalAppData folder:
            if (sSourceFileName.Length == 0)
                sSourceFileName = VigilClientDataPath.VigilClientLocalAppDataPath + COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient) + ".xml";

            bool bLoaded;
            try
            {
                // Load throws for a missing or malformed file; the catch turns that into a false
                // result.
                oXML.Load(sSourceFileName);
                bLoaded = true;
            } catch (Exception e)
            {
                bLoaded = false;
            }

            if (bLoaded)
            {
                //Get files in file list:
                m_nFileCount = oXML.DocumentElement.ChildNodes.Count;
                m_nFileIndex = 0;
                m_bCancelled = false;
                var oRegNodes = oXML.GetElementsByTagName("reg");
                var oRegNodesLM = oXML.GetElementsByTagName("regLM");
                var oDatNodes = oXML.GetElementsByTagName("dat");

                //Check for valid import file:
                if (oRegNodes.Count == 1 && oDatNodes.Count > 0)
                {
                    bool bRegistrySettingsImported = false;
                    string tempFilename="";
                    //Import registry settings
                    foreach (System.Xml.XmlElement node in oRegNodes)
                    {
                        // Progress is raised before the index is incremented here, unlike Export,
                        // so the first step is reported as 0.
                        Progress?.Invoke(Languages.GetLanString("IDS_GENERAL_SETTINGS", false), m_nFileIndex);
                        m_nFileIndex++;
                        if (m_bCancelled) break;

                        tempFilename = CGlobals.GetAppTempFile(true);
                        // The element's first child is its CDATA or base64 text; it is written to
                        // a temporary file that the registry import then reads.
                        ImportXMLNodeToFileContents(node.FirstChild, tempFilename);
                        CRegistry.WriteRegKey(RegistryValueKind.String, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "", "");
                        // Only the last result survives: when a regLM element exists, the local
                        // machine import below overwrites this value.
                        bRegistrySettingsImported = CRegistry.ImportRegKeyFromFile(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", tempFilename, 1);
                        File.Delete(tempFilename);
                    }

                    try
                    {
                        //Import registry settings for Destinations in HKLM hive.
                        if (oRegNodesLM.Count == 1)
                        {
                            foreach (System.Xml.XmlElement node in oRegNodesLM)
                            {
                                Progress?.Invoke(Languages.GetLanString("IDS_GENERAL_SETTINGS", false), m_nFileIndex);
                                m_nFileIndex++;
                                if (m_bCancelled) break;

                                tempFilename = CGlobals.GetAppTempFile(true);
                                ImportXMLNodeToFileContents(node.FirstChild, tempFilename);
                                CRegistry.WriteRegKey(RegistryValueKind.String, Registry.LocalMachine, "Software\\ZENLELIX Tech\\Vigil Client" + DESTINATIONS_KEY, "", "");
                                bRegistrySettingsImported = CRegistry.ImportRegKeyFromFile(Registry.LocalMachine, "Software\\ZENLELIX Tech\\Vigil Client" + DESTINATIONS_KEY, tempFilename, 1);
                                File.Delete(tempFilename);
                            }
                        }
                    }
                    catch (Exception e) //handle permissions issue
                    {
                        using (var oWarning = new frmImportWarning())
                        {
                            if (oWarning.ShowDialog() == DialogResult.Cancel)
                            {
                                return false;
                            }
                        }
                    }

                    oRegNodesLM = null;
                    oRegNodes = null;
                    //Import files
                    if (bRegistrySettingsImported && !m_bCancelled)
                    {
                        //clear auto logon
                        modLocalServer.SaveLocalServerAutoLogon(string.Empty, string.Empty);

                        // Anchored at both ends because it is matched against the bare name
                        // attribute rather than a path. Matching log entries are skipped without a
                        // Progress event or index step.
                        string pattern = @"^Monitor\d+Log\.dat$";

                        foreach (System.Xml.XmlElement node in oDatNodes)
                        {
                            if (!System.Text.RegularExpressions.Regex.Match(node.GetAttribute("name"), pattern).Success)
                            {
                                Progress?.Invoke(node.GetAttribute("name"), m_nFileIndex);
                                m_nFileIndex++;
                                if (m_bCancelled) break;
                                // Rejected names still advance the index, so the written path is
                                // always the data folder joined to a single file name.
                                if (!IsPlainFileName(node.GetAttribute("name"))) continue;
                                tempFilename = VigilClientDataPath.VigilClientLocalAppDataPath +  @"\" + node.GetAttribute("name");
                                ImportXMLNodeToFileContents(node.FirstChild, tempFilename);
                            }
                        }
                        oDatNodes = null;

                        //Import site maps
                        if (!m_bCancelled)
                        {
                            foreach (System.Xml.XmlElement node in oXML.GetElementsByTagName("smp"))
                            {
                                Progress?.Invoke(node.GetAttribute("name"), m_nFileIndex);
                                m_nFileIndex++;
                                if (m_bCancelled) break;
                                if (!IsPlainFileName(node.GetAttribute("name"))) continue;
                                // The target is the site map directory setting followed directly
                                // by the name attribute.
                                tempFilename = (string)(SettingsManager.GetSettingInstance<SitemapsSettings>().TopLevelMapDirectory) + node.GetAttribute("name");
                                ImportXMLNodeToFileContents(node.FirstChild, tempFilename);
                            }
                            // Set only when the site map step runs, so a cancel during the .dat
                            // loop leaves the result false.
                            bImported = bRegistrySettingsImported && !m_bCancelled;
                        }
                    }
                }
            }
            return bImported;
        }

        /// <summary>
        /// For example, Settings.dat passes, while sub\x.dat fails because Path.GetFileName strips
        /// its directory part; empty names, . and .. fail too.
        /// </summary>
        private static bool IsPlainFileName(string sName)
        {
            return !string.IsNullOrEmpty(sName) && sName != "." && sName != ".."
                && Path.GetFileName(sName) == sName
                && sName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// Creates or truncates sFileName. CDATA text goes through the StreamWriter, which encodes
        /// it as UTF-8 and flushes it when disposed. Any other node, the base64 text, is decoded
        /// and written straight to the underlying stream.
        /// </summary>
        private void ImportXMLNodeToFileContents(System.Xml.XmlNode oNode, string sFileName)
        {
            using (var oFileStream = new FileStream(sFileName, FileMode.Create, FileAccess.Write))
            {
                using (var oStreamWriter = new StreamWriter(oFileStream))
                {
                    if (oNode.NodeType == System.Xml.XmlNodeType.CDATA)
                    {
                        string strDecryptText1 = oNode.Value;
                        oStreamWriter.Write(strDecryptText1);
                    }
                    else
                    {
                        // Text that is not valid base64 throws FormatException, which Import does
                        // not catch.
                        byte[] temp = Convert.FromBase64String(oNode.Value);
                        oFileStream.Write(temp, 0, temp.Length);
                    }
                }
            }
        }
    }
}
