/*
 * Saves and restores the layout of server-related tool windows for a group section in an ini file.
 * SaveGroupForms either captures every open window of a known type through SaveOpenForms, or
 * copies the stored entries from an older file. LoadGroupForms closes those windows and reopens
 * each saved entry through LoadFormSet. GetFormSets maps a lower-case form name to the ini key of
 * its set, and that key also selects how an entry is reopened. Each entry is a comma-separated
 * field list, and the entries of one set are joined with '|', so the field order must match
 * between save and load.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using VIGILClient.ServerDiagnostics;
using VIGILClient.TaggedFootage;
using VIGILClient.Alarms;
using VIGILClient.POS;
using VIGILClient.Garbenia.UI;
using VIGILClient.VPOS.UI;
using System.Collections.Generic;
using Vigil.General;
using Vigil.Gui.Forms;
using Vigil.Utils;
using LocalServices = VIGILClient.LocalServices;

namespace VIGILClient.MainUI
{
    internal static class CGroups
    {
        /// <summary>
        /// Built fresh on each call. SaveOpenForms gives each matched form a Name whose lower-case
        /// form is a key here, and the value is the ini key under the group where that set's
        /// entries are stored.
        /// </summary>
        private static Dictionary<String, String> GetFormSets()
        {
            // the key is the name of form (lower case), used to detect the form object, the value is the common key for save/load data to/from ini file
            // We can use this map to quick implement the save/load function for regular form
            return new Dictionary<string, string> {
                { "frmserverlivepos", "ServerLivePOS" },
                { "frmtaggedfootage", "TaggedFootage" },
                { "frmauditlogviewer", "AuditLogViewer" },
                { "frmalarms", "Alarms" },
                { "frmvposexceptions", "VPOSExceptions" },
                { "frmgarbenialiveevents", "GarbeniaLiveEvents" },
                { "frmvposalarms", "VPOSAlarms" },
                { "frmvposreport", "VPOSReport" }
            };
        }

        // Save opened forms, include owned, unowned, non-modal forms, to ini file
        internal static void SaveGroupForms(String sNewIniFile, String sOldIniFile, String sGroup, Boolean bNewGroup)
        {
            // A new group takes its data from the windows open now. Otherwise each set's stored
            // string is copied from the old file to the new one under the same group, and a set
            // that is absent from the old file is written as an empty string.
            if (bNewGroup)
            {
                // To reduce the IO operation, we will write all forms info in same loop
                SaveOpenForms(sNewIniFile, sGroup);
            }
            else
            {
                // just copy the whole section from old file to new file
                foreach (String sSetKey in GetFormSets().Values)
                {
                    IniFileAccessor.SetIniString(sNewIniFile, sGroup, sSetKey,
                        IniFileAccessor.GetIniString(sOldIniFile, sGroup, sSetKey, ""));

                }
            }
        }

        /// <summary>
        /// Walks Application.OpenForms and turns each form of a known type into one entry string.
        /// It groups the entries by set, then writes one ini value for each set that has at least
        /// one entry. Matched forms are renamed, and maximized ones briefly change state.
        /// </summary>
        private static void SaveOpenForms(String sIniFile, String sGroup)
        {
            // Save opened forms, include owned, unowned, non-modal forms, to ini file
            Dictionary<String, String> forms = GetFormSets();
            // Maps a set key to an OrderedDictionary of that set's entry strings, kept in the
            // order the forms were found.
            OrderedDictionary orgForms = new OrderedDictionary();
            foreach (Form form in Application.OpenForms)
            {
                // The key stays empty for a Garbenia form and for an alarm form with no exclusive
                // server, so such entries are saved with an empty first field.
                String key = string.Empty;
                Form formRef = null;

                frmServerLivePOS frmSLP = form as frmServerLivePOS;
                if (frmSLP != null)
                {
                    key = frmSLP.MyServer.GUID.ToString();
                    formRef = frmSLP;
                    // The form's Name is overwritten with a fixed name, so the GetFormSets lookup
                    // below matches whatever name the form had before.
                    formRef.Name = "frmServerLivePOS";
                }
                else
                {
                    frmTaggedFootage frmTF = form as frmTaggedFootage;
                    if (frmTF != null)
                    {
                        key = frmTF.Server.GUID.ToString();
                        formRef = frmTF;
                        formRef.Name = "frmTaggedFootage";
                    }
                    else
                    {
                        frmAuditLogViewer frmAL = form as frmAuditLogViewer;
                        if (frmAL != null)
                        {
                            key = frmAL.Database.Server.GUID.ToString();
                            formRef = frmAL;
                            formRef.Name = "frmAuditLogViewer";
                        }
                        else
                        {
                            AlarmForm frmEA = form as AlarmForm;
                            if (frmEA != null)
                            {
                                if (frmEA.ExculsiveAlarmServer != null)
                                {
                                    key = frmEA.ExculsiveAlarmServer.GUID.ToString();
                                }
                                formRef = frmEA;
                                formRef.Name = "frmAlarms";
                            }
                            else
                            {
                                frmVPOSExceptions frmVExcept = form as frmVPOSExceptions;
                                if (frmVExcept != null)
                                {
                                    key = frmVExcept.Settings.Server.GUID.ToString();
                                    formRef = frmVExcept;
                                    formRef.Name = "frmVPOSExceptions";
                                }
                                else
                                {
                                    frmVPOSAlarms frmVAlarms =
                                        form as frmVPOSAlarms;
                                    if (frmVAlarms != null)
                                    {
                                        key = frmVAlarms.Settings.Server.GUID.ToString();
                                        formRef = frmVAlarms;
                                        formRef.Name = "frmVPOSAlarms";
                                    }
                                    else
                                    {
                                        frmVPOSReport frmVReport = form as frmVPOSReport;
                                        if (frmVReport != null)
                                        {
                                            key = frmVReport.Settings.Server.GUID.ToString();
                                            formRef = frmVReport;
                                            formRef.Name = "frmVPOSReport";
                                        }
                                        else
                                        {
                                            // save data of Garbenia
                                            frmGarbeniaLiveEvents frmGarbenia = form as frmGarbeniaLiveEvents;
                                            if (frmGarbenia != null)
                                            {
                                                formRef = frmGarbenia;
                                                formRef.Name = "frmGarbeniaLiveEvents";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if ((formRef != null)
                    && forms.ContainsKey(formRef.Name.ToLower()))
                {
                    String section = forms[formRef.Name.ToLower()];
                    // A maximized form is briefly set to Normal so that Left, Top, Width and
                    // Height read below are its restored bounds. It is maximized again before its
                    // state is recorded. For example, a maximized window whose restored bounds are
                    // 100,50 and 800x600 saves those numbers with state 2.
                    Boolean resume = formRef.WindowState == FormWindowState.Maximized;
                    if (resume)
                        formRef.WindowState = FormWindowState.Normal;

                    // Position data
                    OrderedDictionary values = new OrderedDictionary() {
                        { Guid.NewGuid().ToString(), key },
                        { Guid.NewGuid().ToString(), formRef.Left },
                        { Guid.NewGuid().ToString(), formRef.Top },
                        { Guid.NewGuid().ToString(), formRef.Width },
                        { Guid.NewGuid().ToString(), formRef.Height } };
                    if (resume)
                        formRef.WindowState = FormWindowState.Maximized;
                    // Each value is stored under a fresh random GUID only so that keys never
                    // collide. Insertion order is what counts: field 0 is the key, then 1 Left, 2
                    // Top, 3 Width, 4 Height and 5 WindowState, which is how LoadFormSet reads
                    // them back.
                    values.Add(Guid.NewGuid().ToString(), (int)formRef.WindowState);

                    // For some of forms, we need save more info
                    // If you add new form here, please do not forget add corresponding code in LoadGroupForms
                    frmSLP = formRef as frmServerLivePOS;
                    // Live POS entries append the main view flag, the register filter and the
                    // docked flag as fields 6 to 8. LoadFormSet passes all three to
                    // ShowServerLivePOSDataView and takes bMainView from field 8.
                    if (frmSLP != null)
                    {
                        values.Add(Guid.NewGuid().ToString(), frmSLP.IsMainView);
                        values.Add(Guid.NewGuid().ToString(), frmSLP.RegisterFilter);
                        values.Add(Guid.NewGuid().ToString(), frmSLP.IsDocked);
                    }
                    else
                    {
                        frmVPOSAlarms frmVAlarms = formRef as frmVPOSAlarms;
                        if (frmVAlarms != null)
                        {
                            // VPOS alarm entries add only the docked flag, as field 6, which
                            // LoadFormSet reads back as bMainView.
                            values.Add(Guid.NewGuid().ToString(), frmVAlarms.IsDocked);
                        }
                        else
                        {
                            frmGarbeniaLiveEvents frmGarbenia = formRef as frmGarbeniaLiveEvents;
                            if (frmGarbenia != null)
                            {
                                values.Add(Guid.NewGuid().ToString(), frmGarbenia.SelectedDoor);
                                // Fields 6 and 7 are the door and the docked flag, read back for
                                // GarbeniaLiveEvents.
                                values.Add(Guid.NewGuid().ToString(), frmGarbenia.DockStatus != DockStatus.Undocked);
                            }
                        }
                    }

                    // Several open forms of one type, for example live POS views of two servers,
                    // become several entries in the same set.
                    if (!orgForms.Contains(section))
                        orgForms.Add(section, new OrderedDictionary());

                    ((OrderedDictionary)orgForms[section]).Add(Guid.NewGuid().ToString(), values.Implode(","));
                }
            }

            // A set with no open form is not written, so its key keeps whatever value the file
            // already holds.
            foreach (string section in forms.Values)
            {
                if (orgForms.Contains(section))
                    IniFileAccessor.SetIniString(sIniFile, sGroup, section, ((OrderedDictionary)orgForms[section]).Implode("|"));
            }
        }

        // load forms and formsets
        internal static void LoadGroupForms(string sIniFile, string sGroup)
        {
            // Every window type these sets restore is closed first, so the loaded group replaces
            // the current layout instead of adding to it.
            LocalServices.PosModule.POSLiveEngine.RemoveAllServerLivePOSDataViews();
            LocalServices.TaggedFootage.CloseForm();
            LocalServices.AuditLogView.CloseForm();
            LocalServices.AlarmsModule.HideAlarmForm();
            LocalServices.VPOSExceptions.CloseForm();
            LocalServices.VPOSAlarms.CloseForm();
            LocalServices.VPOSReport.CloseForm();
            LocalServices.Garbenia.CloseForms();

            // Each set's stored value is split on '|' into entries; a missing key is read as an
            // empty string.
            foreach (String set in GetFormSets().Values)
                LoadFormSet(set, IniFileAccessor.GetIniString(sIniFile, sGroup, set, "").Explode("|", true, false, false));
        }

        /// <summary>
        /// Reopens each entry of one set. Fields 2 to 5 are read without a count check, so a
        /// non-empty entry needs at least six fields. Numeric fields are converted with a default
        /// of 0.
        /// </summary>
        private static void LoadFormSet(string sSetKey, OrderedDictionary colFormInfo)
        {
            for (int i = 0; i < colFormInfo.Count; i++)
            {
                // Empty entries are skipped.
                if (!String.IsNullOrEmpty(colFormInfo[i].ToString()))
                {
                    OrderedDictionary colFormParameters = System.Convert.ToString(colFormInfo[i]).Explode(",", true, false, false);

                    // First element (0) will be the form guid/key
                    string sKey = (string)colFormParameters[0];
                    // Second element (1) will be the form "Left" field
                    Int32 iLeft = colFormParameters.Count >= 2
                        ? ((string)colFormParameters[1]).ToInt32WithDefault(0) : 100;
                    // Third element (2) will be the form "Top" field
                    Int32 iTop = ((string)colFormParameters[2]).ToInt32WithDefault(0);
                    // Fourth element (3) will be the form "Width" field
                    Int32 iWidth = ((string)colFormParameters[3]).ToInt32WithDefault(0);
                    // Fifth element (4) will be the form "Height" field
                    Int32 iHeight = ((string)colFormParameters[4]).ToInt32WithDefault(0);
                    // Sixth element (5) is the WindowState
                    Int32 iWindowState = ((string)colFormParameters[5]).ToInt32WithDefault(0);

                    // When bMainView is true, a normal-state form keeps the size and place its
                    // show method gave it instead of the saved bounds.
                    Form theForm = null;
                    bool bMainView = false;
                    // The first field is looked up as a remote server GUID.
                    VIGILClient.VIGILCom.VigilCommon.CServer server =
                        LocalServices.DvrServers.GetServerByRemoteGUID(sKey, false);

                    // A Garbenia entry is saved with no server key, so it is restored without a
                    // server; every other set needs a logged-on server.
                    if (server != null || sSetKey == "GarbeniaLiveEvents")
                    {
                        // A server that is found but not logged on falls through to the second
                        // switch. That switch only handles Garbenia, so entries of other sets for
                        // such a server are skipped, and a Garbenia entry is restored only through
                        // that second switch.
                        if (server != null && server.LoggedOn)
                        {
                            switch (sSetKey)
                            {
                                case "ServerLivePOS":
                                    // Entries with all nine fields restore the main view flag, the
                                    // register filter and the docked flag. Shorter entries open
                                    // with true, -1 and false.
                                    if (colFormParameters.Count >= 9)
                                        theForm = LocalServices.PosModule.POSLiveEngine.ShowServerLivePOSDataView(server, ((string)colFormParameters[6]).ToBooleanWithDefault(false),
                                            ((string) colFormParameters[7]).ToInt32WithDefault(0),
                                            ((string) colFormParameters[8]).ToBooleanVerboseWithDefault(false));
                                    else
                                        theForm = LocalServices.PosModule.POSLiveEngine.ShowServerLivePOSDataView(server, true, -1, false);
                                    // bMainView comes from field 8, the docked flag saved by
                                    // SaveOpenForms. The break that follows runs whether or not
                                    // this if applies.
                                    if (colFormParameters.Count >= 9)
                                        bMainView = ((string)colFormParameters[8]).ToBooleanVerboseWithDefault(false);
                                        break;
                                case "TaggedFootage":
                                    theForm = LocalServices.TaggedFootage.Show(server);
                                    break;
                                case "AuditLogViewer":
                                    theForm = LocalServices.AuditLogView.ShowAuditLogViewer(server);
                                    break;
                                case "Alarms":
                                    // The alarms module is started, this entry's server is added
                                    // as an exclusive alarm server, and the alarms view is then
                                    // positioned from this entry.
                                    LocalServices.AlarmsModule.Run();
                                    LocalServices.AlarmsModule.AlarmsView.AddExculsiveAlarmServer(server);
                                    theForm = LocalServices.AlarmsModule.AlarmsView;
                                    break;
                                case "VPOSExceptions":
                                    // The VPOS forms are opened through CVPOSClient and then taken
                                    // from the matching LocalServices property so they can be
                                    // positioned.
                                    VPOS.CVPOSClient.VPOSLoadException(server);
                                    theForm = LocalServices.VPOSExceptions.FrmVPOSException;
                                    break;
                                case "VPOSAlarms":
                                    // Field 6 is the docked flag from SaveOpenForms; the same load
                                    // call is made in either branch.
                                    if (colFormParameters.Count >= 7)
                                    {
                                        VPOS.CVPOSClient.VPOSLoadAlarms(server, null);
                                        bMainView = ((string)colFormParameters[6]).ToBooleanVerboseWithDefault(false);
                                    }
                                    else
                                    {
                                        VPOS.CVPOSClient.VPOSLoadAlarms(server, null);
                                    }
                                    theForm = LocalServices.VPOSAlarms.FrmVPOSAlarms;
                                    break;
                                case "VPOSReport":
                                    VPOS.CVPOSClient.VPOSLoadReport(server);
                                    theForm = LocalServices.VPOSReport.FrmVPOSReport;
                                    break;
                            }
                        }
                        else
                        {
                            switch (sSetKey)
                            {
                                case "GarbeniaLiveEvents":
                                    // Requires eight fields; shorter Garbenia entries throw here.
                                    bMainView = ((string)colFormParameters[7]).ToBooleanVerboseWithDefault(false);
                                    theForm = LocalServices.Garbenia.ShowLiveEvents((string)colFormParameters[6], bMainView);
                                    break;
                            }
                        }

                        // Draw form
                        if (theForm != null)
                        {
                            // Normal state (0): the saved bounds are applied unless bMainView is
                            // set. For example, an entry 'key,10,20,640,480,0' gives Left 10, Top
                            // 20, and a size of 640 by 480.
                            if (iWindowState == (int)FormWindowState.Normal)
                            {
                                theForm.WindowState = (FormWindowState)iWindowState;
                                if (!bMainView)
                                {
                                    theForm.Left = iLeft;
                                    theForm.Top = iTop;
                                    theForm.Width = iWidth;
                                    theForm.Height = iHeight;
                                }
                            }
                            else
                            {
                                // Maximized or minimized: only Left and Top are set, and they are
                                // set before the state change, so the form starts from its saved
                                // position. The saved width and height are not applied.
                                theForm.Left = iLeft;
                                theForm.Top = iTop;
                                theForm.WindowState = (FormWindowState)iWindowState;
                            }
                        }
                    }
                }
            }
        }
    }
}
