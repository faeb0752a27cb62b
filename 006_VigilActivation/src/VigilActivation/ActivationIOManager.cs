/*
 * Moves an activation between machines as a small XML file. Import reads the serial number and key
 * from root/activation, runs them through OfflineActivationImplement.OfflineActivate, and reports
 * success only when that returns Successfully. Export writes a root/activation element holding the
 * serial number and year count, adding an .xml extension when needed. Both public methods turn any
 * exception into false. The private helpers wrap File and Directory calls for existence checks,
 * creating a folder, testing whether a file is in use, and deletion.
 */
using System.Xml;
using System.IO;
using System;

namespace VigilActivation
{
    public static class ActivationIOManager
    {
        public static bool ImportActivation(string actviationFilePath)
        {
            bool IsOK = false;
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // A missing file or malformed XML throws here and the method returns false.
                xmldoc.Load(actviationFilePath);

                // The path is relative to the document node, so it matches only a document element
                // named root; any other root element gives false without an exception.
                XmlNode root = xmldoc.SelectSingleNode("root");
                if (root != null)
                {
                    XmlNode node = root.SelectSingleNode("activation");
                    // A missing activation, serialnumber or key element leaves a null node, and
                    // the NullReferenceException that follows is caught and turned into false.
                    XmlNode snNode = node.SelectSingleNode("serialnumber");
                    XmlNode keyNode = node.SelectSingleNode("key");

                    // FirstChild is the text inside the element, so an empty serialnumber or key
                    // element has no child and also ends in false.
                    string serialNumber = snNode.FirstChild.Value;
                    string key = keyNode.FirstChild.Value;
                    string expiredFullTime = string.Empty;

                    OfflineActivationImplement offline = new OfflineActivationImplement();
                    // The expiry time the activation produces is discarded; only success or
                    // failure is returned.
                    IsOK = (offline.OfflineActivate(key, ref serialNumber, ref expiredFullTime) == OfflineActivationResult.Successfully);
                }
            }
            catch (Exception)
            {
                IsOK = false;
            }

            return IsOK;
        }

        public static bool ExportActivation(string serialNumber, 
                                            int years, 
                                            string exportFilePath)
        {
            bool IsOK = false;
            try
            {
                XmlDocument xmldoc = new XmlDocument();

                //root
                XmlNode root = xmldoc.AppendChild(xmldoc.CreateElement("root"));

                //activation
                XmlElement activationNode = xmldoc.CreateElement("activation");
                XmlNode activationChild = root.AppendChild(activationNode);

                //serial number
                XmlElement serialNumberNode = xmldoc.CreateElement("serialnumber");
                serialNumberNode.InnerText = serialNumber;
                activationChild.AppendChild(serialNumberNode);

                //years
                XmlElement yearsNode = xmldoc.CreateElement("years");
                yearsNode.InnerText = years.ToString();
                activationChild.AppendChild(yearsNode);

                //save xml
                if (!exportFilePath.EndsWith(".xml"))
                {
                    exportFilePath = exportFilePath + ".xml";
                }

                // XmlDocument.Save replaces an existing file at that path.
                xmldoc.Save(exportFilePath);

                IsOK = true;
            }
            catch (Exception)
            {
                IsOK = false;
            }

            return IsOK;
        }

        #region PRIVATE Methods

        private static bool IsFileExists(string sFilePath)
        {
            return File.Exists(sFilePath);
        }

        private static bool IsFolderExists(string sFolderPath)
        {
            return Directory.Exists(sFolderPath);
        }

        /// <summary>
        /// Directory.CreateDirectory errors are swallowed, so the caller must check IsFolderExists
        /// to know if it worked.
        /// </summary>
        private static void CreateFolder(string sFolderPath)
        {
            try
            {
                //Create the target directory
                Directory.CreateDirectory(sFolderPath);
            }
            catch (Exception)
            {
            }
        }


        private static bool IsFileInUse(string fileName)
        {
            bool inUse = true;

            if (File.Exists(fileName))
            {
                FileStream fs = null;
                try
                {
                    // Opening with FileShare.None succeeds only if no other handle is open. An
                    // open failure is not caught, so the exception leaves the method after the
                    // finally block runs.
                    fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                    inUse = false;
                }
                finally
                {
                    if (fs != null)
                        fs.Close();
                }
                return inUse;//true or false
            }
            return false;//file not exists
        }

        /// <summary>
        /// Delete any file found at the path
        /// </summary>
        /// <returns>True - Successful in deleting file, false - file doesnt exist or failure while deleting.</returns>
        /// <param name="sFilePath">Fully qualified file name</param>
        private static bool DeleteFile(string sFilePath)
        {
            bool IsOK = false;
            // A blank path, a missing file and a failed delete all give false. A null path throws
            // at Trim.
            if (sFilePath.Trim().Length > 0)
            {
                if (File.Exists(sFilePath))
                {
                    try
                    {
                        // Delete the file if it exists
                        File.Delete(sFilePath);
                        IsOK = true;
                    }
                    catch (Exception)
                    {
                        IsOK = false;
                    }
                }
            }
            return IsOK;
        }

        #endregion
    }
}
