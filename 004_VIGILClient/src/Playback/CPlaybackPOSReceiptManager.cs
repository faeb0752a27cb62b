/*
 * Keeps one shared POS receipt window for all open playbacks, plus optional pop-out windows, and
 * keeps their receipt lists in step with the video. AddPlayback records a playback in an ordered
 * collection keyed by its Id and adds register menu entries keyed "Id_Register_AlarmIdx".
 * Selecting an entry raises RegisterSelected, which fills the main list through
 * PopulateMainDisplay and LoadDataIntoDisplay. Update cues the main and pop-out lists to the
 * current frame time, and clicking a receipt row cues the playback back to that row's time.
 * RemovePlayback removes the entries again and tears the main window down once no playback
 * remains; all state is static and shared.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using VIGILClient.POS;
using Vigil.Theme;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Utils;

namespace VIGILClient.Playback
{
    internal class CPlaybackPOSReceiptManager
    {
        private static VIGILClient.POS.frmServerSearchResultPOS _m_frmMainView;
        private static CPOSDisplay _m_oMainPOSDisplay;
        /// <summary>
        /// The playback and one-based register now shown in the main list; PopulateMainDisplay
        /// compares against these to skip reloading an unchanged selection.
        /// </summary>
        private static CPlayback m_oCurrentMainPlayback;
        private static int m_nCurrentMainRegister;

        /// <summary>
        /// Open playbacks keyed by Id as a string, kept in insertion order; RemovePlayback relies
        /// on that order to pick a neighbour to select.
        /// </summary>
        private static readonly OrderedDictionary m_colPlaybacks = new();
        /// <summary>
        /// Pop-out windows and their displays, both keyed by the lower-cased register key; the two
        /// dictionaries are added to and removed from together.
        /// </summary>
        private static readonly Dictionary<string, VIGILClient.POS.frmServerSearchResultPOS> m_colPopoutForms = new();
        private static readonly Dictionary<string, CPOSDisplay> m_colPopoutPOSDisplays = new();

        /// <summary>
        /// Assigning a new main form moves all three event subscriptions from the old form to the
        /// new one, so a discarded form no longer drives this manager; assigning the same instance
        /// again does nothing.
        /// </summary>
        private static VIGILClient.POS.frmServerSearchResultPOS FrmMainView
        {
            get => _m_frmMainView;
            set
            {
                if (!ReferenceEquals(_m_frmMainView, value))
                {
                    if (_m_frmMainView != null)
                    {
                        FrmMainView.SearchResultPOSViewClosed -= FrmMainView_SearchResultPOSViewClosed;
                        FrmMainView.RegisterSelected -= FrmMainView_RegisterSelected;
                        FrmMainView.PopOutClicked -= FrmMainView_PopOutClicked;
                    }

                    _m_frmMainView = value;

                    if (_m_frmMainView != null)
                    {
                        FrmMainView.SearchResultPOSViewClosed += FrmMainView_SearchResultPOSViewClosed;
                        FrmMainView.RegisterSelected += FrmMainView_RegisterSelected;
                        FrmMainView.PopOutClicked += FrmMainView_PopOutClicked;
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as FrmMainView: the item-click subscription follows whichever display is
        /// current.
        /// </summary>
        private static CPOSDisplay OMainPOSDisplay
        {
            get => _m_oMainPOSDisplay;
            set
            {
                if (!ReferenceEquals(_m_oMainPOSDisplay, value))
                {
                    if (_m_oMainPOSDisplay != null)
                    {
                        _m_oMainPOSDisplay.ItemClicked -= OMainPOSDisplay_ItemClicked;
                    }

                    _m_oMainPOSDisplay = value;
                    if (_m_oMainPOSDisplay != null)
                    {
                        _m_oMainPOSDisplay.ItemClicked += OMainPOSDisplay_ItemClicked;
                    }
                }
            }
        }

        /// <summary>
        /// Register numbers here are one-based, while the server's mapped list is zero-based, hence
        /// the +1 and -1 shifts. Example with mapped [0,2] and nRegister -1: entries "All"
        /// (Id_-1_0), Id_1_0 and Id_3_0 are added and "All" is selected. With mapped [4] only, no
        /// "All" entry is made and nRegister becomes 5, so that single register is selected.
        /// </summary>
        public static void AddPlayback(CPlayback oPlayback, int nRegister = -1, bool bShow = true, bool ifLoadPlayback = false)
        {
            // The main window is created lazily for the first playback and takes that playback's
            // server.
            if (FrmMainView == null)
            {
                FrmMainView = new VIGILClient.POS.frmServerSearchResultPOS
                {
                    ShowRegisterControls = true,
                    Server = oPlayback.Server
                };
            }

            // Re-adding a known playback keeps its original position in the order.
            if (!m_colPlaybacks.Contains(oPlayback.Id.ToString()))
            {
                m_colPlaybacks.Add(oPlayback.Id.ToString(), oPlayback);
            }

            string sCamera = oPlayback.CameraName;
            string sServer = oPlayback.Server.Description;
            // Separator between camera and server; it becomes " preset: " when a digital preset is
            // mapped to the register.
            string sDigitalPresetName = ": ";
            // A playback opened from a VPOS alarm gets a single entry, keyed with the requested
            // register and the alarm index.
            if (GetVPOSAlarmIDX(oPlayback) != 0)
            {
                string sMenuItem = Vigil.Localization.Languages.GetLanString("IDS_EVENT_ID", false) + " " + GetVPOSAlarmIDX(oPlayback).ToString() + ": " + sCamera + sDigitalPresetName + sServer;
                string sKey = GetPlaybackRegisterKey(oPlayback, nRegister);
                FrmMainView.AddRegister(sMenuItem, ref sKey);
            }
            else
            {
                var lRegisters = oPlayback.Server.GetMappedPOSRegisters(oPlayback.CameraNumber);
                // A positive register that the camera does not map gets its own single entry
                // instead of the mapped list.
                if (nRegister > 0 && !lRegisters.Contains(nRegister - 1))
                {
                    sDigitalPresetName = GetDigitalPresetNameByPosRegiseterNo(oPlayback, nRegister);
                    string sMenuItem = Vigil.Localization.Languages.GetLanString("IDS_DEFAULTREGISTER", false) + " " + nRegister.ToString() + ": " + sCamera + sDigitalPresetName + sServer;
                    string sKey = GetPlaybackRegisterKey(oPlayback, nRegister);
                    FrmMainView.AddRegister(sMenuItem, ref sKey);
                }
                else
                {
                    // "All" is offered when the camera maps no register or several; with exactly
                    // one mapped register it would duplicate that register's entry.
                    if (lRegisters.Count == 0 || lRegisters.Count > 1)
                    {
                        string sMenuItem = Vigil.Localization.Languages.GetLanString("IDS_ALL_REGISTERS", false) + ": " + sCamera + sDigitalPresetName + sServer;
                        string sKey = GetPlaybackRegisterKey(oPlayback);
                        FrmMainView.AddRegister(sMenuItem, ref sKey);
                    }

                    if (nRegister < 0 && lRegisters.Count == 1)
                    {
                        nRegister = lRegisters[0] + 1;
                    }

                    foreach (int nReg in lRegisters)
                    {
                        sDigitalPresetName = GetDigitalPresetNameByPosRegiseterNo(oPlayback, (nReg + 1));
                        string sMenuItem = Vigil.Localization.Languages.GetLanString("IDS_DEFAULTREGISTER", false) + " " + (nReg + 1).ToString() + ": " + sCamera + sDigitalPresetName + sServer;
                        string sKey = GetPlaybackRegisterKey(oPlayback, nReg + 1);
                        FrmMainView.AddRegister(sMenuItem, ref sKey);
                    }
                }
            }

            // The key is built from the final nRegister, so -1 selects the "All" entry and a
            // single mapped register selects that register.
            FrmMainView.SelectRegister(GetPlaybackRegisterKey(oPlayback, nRegister), ifLoadPlayback);
            if (bShow)
            {
                FrmMainView.Display();
            }
        }

        /// <summary>
        /// After removal the neighbour to select is chosen by position: with keys [A,B,C], removing
        /// B selects A, and removing A selects B (which moves to index 0). Removing the only
        /// playback selects nothing and leaves the key empty.
        /// </summary>
        public static void RemovePlayback(CPlayback oPlayback)
        {
            string sKey = string.Empty;

            if (oPlayback is not null)
            {
                if (m_colPlaybacks.Contains(oPlayback.Id.ToString()))
                {
                    // Get current PB so we can select another after removing (required to select new PB when only one PB is running / multiple IN/OUT wystems)
                    int nCurrentIndex = -1;
                    bool bFound = false;
                    foreach (string name in m_colPlaybacks.Keys)
                    {
                        nCurrentIndex++;
                        if (name.Equals(oPlayback.Id.ToString(), StringComparison.Ordinal))
                        {
                            bFound = true;
                            break;
                        }
                    }

                    int nNewSelectedpbIndex = -1;
                    string sKeyNewSelectedpb = "";

                    if (bFound)
                    {
                        if (nCurrentIndex == 0)
                        {
                            if (m_colPlaybacks.Count > 1)
                            {
                                nNewSelectedpbIndex = nCurrentIndex;
                            }
                        }
                        else
                        {
                            nNewSelectedpbIndex = nCurrentIndex - 1;
                        }
                    }


                    m_colPlaybacks.Remove(oPlayback.Id.ToString());

                    // The range check covers the case where nothing was chosen (-1) or the
                    // collection is now empty.
                    if (nNewSelectedpbIndex >= 0 && nNewSelectedpbIndex < m_colPlaybacks.Count)
                    {
                        if (m_colPlaybacks[nNewSelectedpbIndex] is CPlayback linkPb)
                        {
                            // We've removed the currently selected playback, so select the next one.
                            // Note we only support register "All" as when there are multiple digital presets for the same ip, we don't know which one was enabled
                            int nNewSelectedpbRegisterNo = linkPb.OverridePOSRegister;
                            sKeyNewSelectedpb = GetPlaybackRegisterKey(linkPb, nNewSelectedpbRegisterNo);
                        }
                    }

                    // These keys mirror those made by AddPlayback: "All" plus each mapped register
                    // shifted to one-based, plus an unmapped positive register if one was used.
                    List<string> lKeyCollection = new List<string>();
                    sKey = GetPlaybackRegisterKey(oPlayback);
                    lKeyCollection.Add(sKey);
                    // Uses the same camera-specific mapping as AddPlayback so the generated keys
                    // match the menu entries.
                    var alarmRegisters = oPlayback.Server.GetMappedPOSRegisters(oPlayback.CameraNumber);
                    for (int regNo = 1; regNo <= alarmRegisters.Count; regNo++)
                    {
                        sKey = GetPlaybackRegisterKey(oPlayback, (alarmRegisters[regNo - 1] + 1));
                        lKeyCollection.Add(sKey);
                    }
                    // OverridePOSRegister is treated as the register passed when the playback was
                    // added: an unmapped positive one had its own entry.
                    if (oPlayback.OverridePOSRegister > 0 && !alarmRegisters.Contains(oPlayback.OverridePOSRegister - 1))
                    {
                        lKeyCollection.Add(GetPlaybackRegisterKey(oPlayback, oPlayback.OverridePOSRegister));
                    }

                    // The form removes the listed entries and selects the neighbour's key, or none
                    // when that key is empty.
                    if (FrmMainView != null)
                    {
                        FrmMainView.RemoveRegisters(lKeyCollection, sKeyNewSelectedpb);
                    }

                    // Any pop-out opened for one of this playback's entries is closed and
                    // forgotten.
                    foreach (string r in lKeyCollection)
                    {
                        if (m_colPopoutForms.ContainsKey(r))
                        {
                            var frm = m_colPopoutForms[r.ToLower()];
                            RemovePopout(ref frm);
                        }
                    }

                    // Remove everything if closing last playback
                    if (m_colPlaybacks.Count == 0)
                    {
                        if (OMainPOSDisplay != null && !OMainPOSDisplay.IsDisposed)
                        {
                            OMainPOSDisplay.Dispose();
                            OMainPOSDisplay = null;
                        }

                        if (FrmMainView != null)
                        {
                            // SearchResultPOSViewClosed stays attached while Close runs; the null
                            // assignment that follows detaches the remaining subscriptions through
                            // the setter.
                            FrmMainView.RegisterSelected -= FrmMainView_RegisterSelected;
                            FrmMainView.PopOutClicked -= FrmMainView_PopOutClicked;
                            FrmMainView.Close();
                            FrmMainView = null;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Cues the main list only when this playback is the one it shows, then any pop-out opened
        /// for one of its mapped registers or its "All" entry, all to the player's current frame
        /// time.
        /// </summary>
        public void Update(CPlayback oPlayback)
        {
            if (ReferenceEquals(oPlayback, m_oCurrentMainPlayback) && OMainPOSDisplay != null)
            {
                OMainPOSDisplay.CuePOSItem(oPlayback.Player.FrameDateStamp);
            }

            var alarmRegisters = oPlayback.Server.GetMappedPOSRegisters();
            string sKey;

            for (int regNo = 1; regNo <= alarmRegisters.Count; regNo++)
            {
                sKey = GetPlaybackRegisterKey(oPlayback, (alarmRegisters[regNo - 1] + 1));
                if (m_colPopoutPOSDisplays.ContainsKey(sKey))
                {
                    m_colPopoutPOSDisplays[sKey.ToLower()].CuePOSItem(oPlayback.Player.FrameDateStamp);
                }
            }

            sKey = GetPlaybackRegisterKey(oPlayback);
            if (m_colPopoutPOSDisplays.ContainsKey(sKey))
            {
                m_colPopoutPOSDisplays[sKey.ToLower()].CuePOSItem(oPlayback.Player.FrameDateStamp);
            }
        }

        /// <summary>
        /// Resolves the form's playback and list, reads the timestamp of the focused row and cues
        /// the video there; nothing happens when the form matches no playback.
        /// </summary>
        public void POSItemClicked(VIGILClient.POS.frmServerSearchResultPOS frm)
        {
            GetPlaybackAndPosDisplay(frm, out CPlayback playback, out CPOSDisplay posDisplay);

            if (playback != null && posDisplay != null)
            {
                DateTime timeStamp = posDisplay.GetItemTimestamp(frm.lvwPOSSearchResults.FocusedItem);
                playback.CueToTime(timeStamp);
            }
        }

        /// <summary>
        /// The main form maps to the current main selection. A pop-out's Tag holds its register
        /// key, whose first segment is the playback Id: Tag "7_2_0" gives playback "7" and the
        /// display stored under "7_2_0". Both outputs stay null when nothing matches.
        /// </summary>
        public void GetPlaybackAndPosDisplay(VIGILClient.POS.frmServerSearchResultPOS frm,
            out CPlayback playback, out CPOSDisplay posDisplay)
        {
            playback = null;
            posDisplay = null;
            if (ReferenceEquals(frm, FrmMainView))
            {
                playback = m_oCurrentMainPlayback;
                posDisplay = OMainPOSDisplay;
            }
            else
            {
                if (frm.Tag != null && !string.IsNullOrEmpty(frm.Tag.ToString()))
                {
                    OrderedDictionary tags = Vigil.General.Utilities.Explode(Convert.ToString(frm.Tag), "_", false, false, false);
                    if (m_colPlaybacks.Contains(Convert.ToString(tags[0])))
                    {
                        playback = m_colPlaybacks[tags[0]] as CPlayback;
                        posDisplay = m_colPopoutPOSDisplays[frm.Tag.ToString().ToLower()];
                    }
                }
            }
        }

        /// <summary>
        /// Drops the form's entries from both pop-out dictionaries using its Tag and closes it; a
        /// form that is not registered is left open.
        /// </summary>
        public static void RemovePopout(ref VIGILClient.POS.frmServerSearchResultPOS frm)
        {
            if (m_colPopoutForms.ContainsKey(Convert.ToString(frm.Tag)))
            {
                m_colPopoutForms.Remove(Convert.ToString(frm.Tag).ToLower());
                m_colPopoutPOSDisplays.Remove(Convert.ToString(frm.Tag).ToLower());
                frm.Close();
            }
        }

        /// <summary>
        /// Binds a new display to the given list view with the ten receipt columns; used for the
        /// main list and for every pop-out.
        /// </summary>
        private static CPOSDisplay CreatePOSDisplay(ListView lvw)
        {
            List<CPOSDisplay.EnumDisplayColumns> colDisplayColumns = new List<CPOSDisplay.EnumDisplayColumns>
            {
                CPOSDisplay.EnumDisplayColumns.eIdx,
                CPOSDisplay.EnumDisplayColumns.eServerTime,
                CPOSDisplay.EnumDisplayColumns.eReceiptNo,
                CPOSDisplay.EnumDisplayColumns.eRegisterNum,
                CPOSDisplay.EnumDisplayColumns.eCashier,
                CPOSDisplay.EnumDisplayColumns.eValueChar,
                CPOSDisplay.EnumDisplayColumns.eQuantity,
                CPOSDisplay.EnumDisplayColumns.eItem,
                CPOSDisplay.EnumDisplayColumns.eValueNum,
                CPOSDisplay.EnumDisplayColumns.eTerminalNum
            };
            var oDisplay = new CPOSDisplay { POSListView = lvw, AllowBoldItems = true };
            oDisplay.SetColumns(colDisplayColumns);
            oDisplay.SetDisplayColumns(colDisplayColumns);
            oDisplay.MaxRows = 0;
            return oDisplay;
        }

        /// <summary>
        /// Creates the main display on first use and does nothing more when the same playback and
        /// register are already shown. With reloadPlayback, the video is reloaded for the digital
        /// preset mapped to the register, or with -1 when no preset matches or the register is
        /// negative ("All").
        /// </summary>
        [SuppressMessage("Style", "IDE0060")]
        private static void PopulateMainDisplay(CPlayback oPlayback, int nRegister, bool reloadPlayback)
        {
            if (OMainPOSDisplay == null)
            {
                OMainPOSDisplay = CreatePOSDisplay(FrmMainView.lvwPOSSearchResults);
            }

            if (!ReferenceEquals(oPlayback, m_oCurrentMainPlayback) || nRegister != NoneExceptionConvert.ToInt32WithDefault(m_nCurrentMainRegister.ToString(), 0))
            {
                if (reloadPlayback)
                {
                    // A null server skips the preset lookup and reloads with both arguments -1.
                    if (nRegister >= 0 && oPlayback.Server != null)
                    {
                        int nDigitalPresetNo = -1;
                        if (oPlayback.Server.GetDigitalPTZPresetByPosRegisterNo(oPlayback.CameraNumber, nRegister, ref nDigitalPresetNo) != null &&
                            nDigitalPresetNo >= 0)
                        {
                            oPlayback.ReloadVideoForDigitalPreset(nDigitalPresetNo, nRegister);
                        }
                        else
                        {
                            oPlayback.ReloadVideoForDigitalPreset(-1, nRegister);
                        }
                    }
                    else
                    {
                        oPlayback.ReloadVideoForDigitalPreset(-1, -1);
                    }
                }

                // Release the memory held by the POS data of all playback instances.
                foreach (var playbackInstance in m_colPlaybacks.Values)
                {
                    ((CPlayback)playbackInstance).POSData.POSListView = new Vigil.Gui.Controls.VigilListView();
                }

                // Loads the receipts filtered by register, then titles the window by replacing
                // [XXX] with the camera and preset name and [YYY] with the server description.
                LoadDataIntoDisplay(oPlayback, OMainPOSDisplay, nRegister);
                FrmMainView.Text = Vigil.Localization.Languages.GetLanString("IDS_POS_DATA_X_ON_Y", false).Replace("[XXX]", oPlayback.CameraAndDigitalPresetName)
                                        .Replace("[YYY]", oPlayback.Server.Description);
                // Recording the selection makes a repeated selection of the same entry a no-op in
                // the check above.
                m_oCurrentMainPlayback = oPlayback;
                m_nCurrentMainRegister = nRegister;
            }
        }

        /// <summary>
        /// Reuses an open pop-out for the key, otherwise builds one titled like the matching
        /// AddPlayback entry. Example: key "7_-1_0" gives an "All registers" title and loads every
        /// register, while "7_3_0" gives register 3 with its preset name.
        /// </summary>
        private static void FrmMainView_PopOutClicked(string sKey)
        {
            // Key should be in the format P_R_A for Playback, Register and Alarm idx. We do not need alarm idx.
            OrderedDictionary tags = Vigil.General.Utilities.Explode(sKey, "_", false, false, false);
            if (m_colPlaybacks.Contains(Convert.ToString(tags[0])))
            {
                CPlayback oPlayback = m_colPlaybacks[tags[0].ToString()] as CPlayback;

                VIGILClient.POS.frmServerSearchResultPOS frm = null;

                if (m_colPopoutForms.ContainsKey(sKey))
                {
                    frm = m_colPopoutForms[sKey.ToLower()];
                }
                else
                {
                    // Create new popout
                    if (oPlayback is not null)
                    {
                        string sCamera = oPlayback.CameraName;
                        string sServer = oPlayback.Server.Description;
                        // The second key segment is the one-based register, or -1 for "All".
                        int posRegNo = Convert.ToInt32(tags[1]);
                        string sDigitalPresetName = GetDigitalPresetNameByPosRegiseterNo(oPlayback, posRegNo);
                        string sTitle;
                        if (GetVPOSAlarmIDX(oPlayback) != 0)
                        {
                            sTitle = Vigil.Localization.Languages.GetLanString("IDS_EVENT_ID", false) + " " + GetVPOSAlarmIDX(oPlayback).ToString() + ": " + sCamera + sDigitalPresetName + sServer;
                        }
                        else
                        {
                            sTitle = (posRegNo < 0 ? Vigil.Localization.Languages.GetLanString("IDS_ALL_REGISTERS", false) : Vigil.Localization.Languages.GetLanString("IDS_DEFAULTREGISTER", false) + " " + posRegNo.ToString()) + ": " + sCamera + sDigitalPresetName + sServer;
                        }

                        frm = new VIGILClient.POS.frmServerSearchResultPOS { Title = sTitle };
                    }

                    var oDisplay = CreatePOSDisplay(frm.lvwPOSSearchResults);
                    LoadDataIntoDisplay(oPlayback, oDisplay, Convert.ToInt32(tags[1]));
                    // The Tag keeps the key as given, while both dictionaries store it
                    // lower-cased; lookups in GetPlaybackAndPosDisplay and RemovePopout lower-case
                    // the Tag to match.
                    frm.Tag = sKey;
                    m_colPopoutForms.Add(sKey.ToLower(), frm);
                    m_colPopoutPOSDisplays.Add(sKey.ToLower(), oDisplay);
                }

                frm.Display();
            }
        }

        /// <summary>
        /// Splits the selected key into playback Id and register and passes the form's reload flag
        /// on to PopulateMainDisplay.
        /// </summary>
        private static void FrmMainView_RegisterSelected(string sKey, bool ifReloadplayback)
        {
            OrderedDictionary tags = Vigil.General.Utilities.Explode(sKey, "_", false, false, false);
            if (m_colPlaybacks.Contains(Convert.ToString(tags[0])))
            {
                PopulateMainDisplay(m_colPlaybacks[tags[0].ToString()] as CPlayback, Convert.ToInt32(tags[1]), ifReloadplayback);
            }
        }

        /// <summary>
        /// Clears all main-window state so the next AddPlayback creates a fresh form and display
        /// and PopulateMainDisplay reloads regardless of the previous selection.
        /// </summary>
        private static void FrmMainView_SearchResultPOSViewClosed()
        {
            if (OMainPOSDisplay != null)
            {
                OMainPOSDisplay.Dispose();
                OMainPOSDisplay = null;
            }
            if (FrmMainView != null)
            {
                FrmMainView.Dispose();
                FrmMainView = null;
            }
            if (m_oCurrentMainPlayback is not null)
            {
                m_oCurrentMainPlayback = null;
            }
            m_nCurrentMainRegister = -1;
        }

        /// <summary>
        /// Returns the main display's register filter, or -1 when no live main display exists.
        /// </summary>
        public static long RegisterFilter
        {
            get
            {
                if (OMainPOSDisplay != null && !OMainPOSDisplay.IsDisposed)
                {
                    return OMainPOSDisplay.RegisterFilter;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// A VPOS alarm playback loads the alarm context's data and register and marks the
        /// context's default receipt in red; otherwise the playback's own POS parameters are
        /// loaded, filtered by nRegister. The list is then cued to the last frame timestamp so it
        /// opens at the current video position.
        /// </summary>
        private static void LoadDataIntoDisplay(CPlayback oPlayback, CPOSDisplay oDisplay, int nRegister = -1)
        {
            if (GetVPOSAlarmIDX(oPlayback) != 0)
            {
                oPlayback.ProcessSearchPOS(oPlayback.VPOSUI.VPOSPlaybackContext.VPOSData, oDisplay, oPlayback.VPOSUI.VPOSPlaybackContext.RegisterNo);
                if (oPlayback.VPOSUI.VPOSPlaybackContext.DefaultPOSIdx > 0)
                {
                    ListViewItem defItem = oDisplay.FindPOSItemByIdx(oPlayback.VPOSUI.VPOSPlaybackContext.DefaultPOSIdx);
                    oDisplay.SetRowColor(defItem, Color.FromArgb(255, 0, 0), VigilThemeManager.CurrentTheme == VigilTheme.Dark); // Red
                }
            }
            else
            {
                oPlayback.ProcessSearchPOS(oPlayback.POSPars, oDisplay, nRegister);
            }

            oDisplay.CuePOSItem(CGlobals.FormatDateTime(oPlayback.Container.LastFrameTimestamp, true));
        }

        /// <summary>
        /// Example: playback Id 7, register 3 and no alarm give "7_3_0"; the default register -1
        /// gives "7_-1_0", the key used for the "All" entry.
        /// </summary>
        private static string GetPlaybackRegisterKey(CPlayback oPlayback, int nRegister = -1)
        {
            return oPlayback.Id.ToString() + "_" + nRegister.ToString() + "_" + GetVPOSAlarmIDX(oPlayback).ToString();
        }

        /// <summary>
        /// Returns 0 when the playback is null, disposed or has no VPOS context, and every caller
        /// treats 0 as an ordinary non-alarm playback.
        /// </summary>
        private static long GetVPOSAlarmIDX(CPlayback oPlayback)
        {
            long nVPOSAlarmIDX = 0;
            if (oPlayback != null && !oPlayback.IsDisposed &&
                oPlayback.VPOSUI != null && oPlayback.VPOSUI.VPOSPlaybackContext != null)
            {
                nVPOSAlarmIDX = oPlayback.VPOSUI.VPOSPlaybackContext.AlarmIDX;
            }
            return nVPOSAlarmIDX;
        }

        /// <summary>
        /// The handler is static while POSItemClicked is an instance method, so it goes through the
        /// global manager; the clicked time argument is not used, and the focused row of the main
        /// form is read instead.
        /// </summary>
        private static void OMainPOSDisplay_ItemClicked(DateTime currentItemTime)
        {
            CGlobals.PlaybackPOSReceiptManager.POSItemClicked(FrmMainView);
        }

        /// <summary>
        /// Returns " Description: " for the first preset whose POSNO equals the register, so the
        /// menu text reads camera, preset and then server. A preset "Till" on register 2 gives "
        /// Till: ". It falls back to ": " for a negative register, a missing server or no matching
        /// preset.
        /// </summary>
        private static string GetDigitalPresetNameByPosRegiseterNo(CPlayback oPlayback, int nPosRegisterNo)
        {
            string sDigitalPresetName = "";

            if (oPlayback == null || oPlayback.Server == null)
            {
                return ": ";
            }

            if (nPosRegisterNo >= 0)
            {
                var dicDigitalPresets = oPlayback.Server.GetDigitalPTZPresetsByCamera(oPlayback.CameraNumber);
                if (dicDigitalPresets != null && dicDigitalPresets.Count > 0)
                {
                    foreach (int nPresetNo in dicDigitalPresets.Keys)
                    {
                        if (dicDigitalPresets[nPresetNo].POSNO == nPosRegisterNo)
                        {
                            sDigitalPresetName = " " + dicDigitalPresets[nPresetNo].Description + ": ";
                            break;
                        }
                    }
                }
            }

            if (string.IsNullOrEmpty(sDigitalPresetName))
            {
                sDigitalPresetName = ": ";
            }
            return sDigitalPresetName;
        }
    }
}
