/*
 * Writes and reads XML registration files for the DVR held in Program.CurrentSelectedDVR. Export
 * builds a dvrinfo root holding a note and a dvr element with that DVR's name, IP and serial
 * number. The dvr element gets one child per RegisterInfo. Import reads module elements under
 * dvrinfo/dvr back into a new RegisterInfo list. Both methods report failure by returning false
 * rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Utils;

namespace VIGILClient.DVRsSetup;

public class RegistrationFormTransfer
{
    public static bool Export(string path, List<RegisterInfo> RegInfoList)
    {
        try
        {
            XmlDocument RegForm = new();

            XmlNode RootNode = (RegForm.AppendChild(RegForm.CreateElement("dvrinfo")) !);

            XmlElement Note = RegForm.CreateElement("note");
            RootNode.AppendChild(Note);
            Note.InnerText = "This is a key request file and not a valid registration file.  Please contact your sales/support representative for assistance with registering your system.";
            Note.SetAttribute("type", "notreg");

            XmlElement Dvr = RegForm.CreateElement("dvr");
            RootNode.AppendChild(Dvr);
            Dvr.SetAttribute("dvrname", Program.CurrentSelectedDVR.Description);
            Dvr.SetAttribute("ip", Program.CurrentSelectedDVR.RemoteServer);
            Dvr.SetAttribute("serialnumber", Program.CurrentSelectedDVR.SerialNumber);

            foreach (RegisterInfo info in RegInfoList)
            {
                XmlElement ModuleID = RegForm.CreateElement("moduleid");
                ModuleID.SetAttribute("modulename", info.ModuleDescription);
                ModuleID.SetAttribute("id", info.ModuleID.ToString());
                // A count of zero or less is written as an empty licenselimit; for example, 0
                // becomes "".
                ModuleID.SetAttribute("licenselimit", (info.LicenseCount > 0) ? info.LicenseCount.ToString() : "");
                Dvr.AppendChild(ModuleID);
            }

            RegForm.Save(path);
            return true;
        }
        catch (Exception)
        {
            // Any exception, including one from reading CurrentSelectedDVR or from saving the
            // file, becomes false with no detail.
            return false;
        }
    }

    public static bool Import(string path, out List<RegisterInfo>? RegInfoList)
    {
        try
        {
            XmlDocument RegForm = new();
            // RegInfoList stays null on every path that returns false.
            RegInfoList = null;
            RegForm.Load(path);
            var Dvr = RegForm.SelectSingleNode("dvrinfo")!.SelectSingleNode("dvr");
            var Modules = Dvr?.SelectNodes("moduleID");
            // If dvr is missing, Modules is null and this Count access throws, so the catch
            // returns false. With zero modules, a warning box is shown and false is returned.
            if (Modules!.Count == 0)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED_FIND_REG_MODULES"), Languages.GetLanString("IDS_REGISTRATION"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            RegInfoList = new List<RegisterInfo>();
            foreach (XmlNode Module in Modules)
            {
                XmlElement ModuleElement = (XmlElement)Module;
                string description = ModuleElement.GetAttribute("modulename");
                // A missing or non-numeric id or licenselimit becomes -1. An empty licenselimit,
                // which Export writes for counts of zero or less, also reads back as -1.
                long moduleID = NoneExceptionConvert.ToLongWithDefault(ModuleElement.GetAttribute("id"), -1);
                long licenseLimit = NoneExceptionConvert.ToLongWithDefault(ModuleElement.GetAttribute("licenselimit"), -1);
                // GetAttribute returns an empty string for a missing attribute, so LicenseKey is
                // "" rather than null. Registed is left at false.
                string? key = ModuleElement.GetAttribute("key");
                RegisterInfo Info = new()
                {
                    ModuleID = moduleID,
                    LicenseCount = licenseLimit,
                    LicenseKey = key,
                    ModuleDescription = description
                };
                RegInfoList.Add(Info);
            }
            return true;
        }
        catch (Exception)
        {
            RegInfoList = null;
            return false;
        }
    }
}
