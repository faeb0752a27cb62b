using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Win32;
using Vigil.Core;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Utils;
using VIGILClient.ClientSettings;
using VIGILClient.MainUI;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;
using VigilCommon = VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.POS;

/// <summary>
/// Per-server POS live data viewer. Manages multiple SMP live POS views that share
/// a single server connection (main view + distributed ultra-POS views, each
/// identified by <see cref="frmServerLivePOS.Key"/>). Monitors records into POS columns and
/// updates POS live views with register changes.
/// </summary>
public class ServerPOSLiveController : IDisposable
{
    /// <summary>Number of POS rows kept in memory.<br/>Used to hand the cache out when a new POS live window is opened.</summary>
    private const int MAX_POS_CACHE = 100;

    /// <summary>POS display of the most recently created POS live view.</summary>
    private VigilCommon.CPOSDisplay m_oPOSDisplayLive;

    /// <summary>Main POS live view of this server.</summary>
    private frmServerLivePOS m_serverLivePOSForm;

    /// <summary>Maps each POS live view key to its live POS data source.</summary>
    private Dictionary<string, VigilCommon.CPOSDisplay> m_dictPosKey2DisplayData = new();

    /// <summary>Cached POS rows received from the server, so they can be handed to a newly opened window.<br/>Each item in the collection can be presented as a row in the POS live window directly.</summary>
    private List<List<string>> m_colPOSCache = new();

    /// <summary>Maps each POS live view key to POS view display.</summary>
    private Dictionary<string, frmServerLivePOS> m_dictPosKey2View = new();

    /// <summary>Maps POS view key to last receipt number seen for each camera, used to detect new-receipt boundaries in OSD watermark text.</summary>
    private readonly Dictionary<string, string> m_dictLastReceiptNos = new();

    /// <summary>Server whose POS data is shown by this controller.</summary>
    public CServer Server { get; set; } = null!;

    /// <summary>Remove the POS view the user closed from the registry and close POS data live source when last view is removed.<br/>
    /// When all closed, Purge POS cache.</summary>
    /// <param name="sKey">The POS live view key</param>
    public void RemoveDataView(string sKey)
    {

        try
        {
            // Removing a key that is not present is a no-op, so closing a view twice does no harm.
            m_dictPosKey2DisplayData.Remove(sKey);
            m_dictPosKey2View.Remove(sKey);
            // The live source is released only when the last view closes, matching the single
            // AddLivePOSDataViewServer call made for the first view.
            if (m_dictPosKey2DisplayData.Count == 0 && LocalServices.PosModule.POSLiveEngine != null)
            {
                LocalServices.PosModule.POSLiveEngine.RemoveLivePOSDataViewServer(Server);
                // The cache is emptied together with the source, so a later first view starts
                // without stale rows.
                m_colPOSCache = new List<List<string>>();
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Creates a new POS live view (the main view or a register-specific view).
    /// If a view with the same key is already open, it is shown and focused instead.
    /// </summary>
    /// <param name="bMainView">Whether the main view of the server is requested</param>
    /// <param name="nRegister">Register to filter on, -1 for all registers</param>
    /// <param name="bDocked">Whether the view is docked in the main window</param>
    /// <returns>The newly created view, or null if an existing view was shown</returns>
    public frmServerLivePOS ShowDataView(bool bMainView = true, int nRegister = -1, bool bDocked = false)
    {
        try
        {
            string viewKey = string.Empty;
            frmServerLivePOS livePOSForm = null;
            // The main view always uses the fixed key "MAINVIEW", so there is at most one per
            // controller; other views are keyed by server GUID, register and the flag, e.g.
            // "{guid};3;False".
            viewKey = bMainView ? "MAINVIEW" : String.Format("{0};{1};{2}", Server.GUID, nRegister, bMainView);

            if (bMainView)
            {
                // 如果窗口不存在，则创建新窗口
                if (m_serverLivePOSForm == null || m_serverLivePOSForm.IsDisposed)
                {
                    m_serverLivePOSForm = new frmServerLivePOS();
                }

                livePOSForm = m_serverLivePOSForm;
            }
            else
            {
                livePOSForm = new frmServerLivePOS();
            }

            // Checked after a form was already built, so a duplicate non-main request must dispose
            // the spare form it just created.
            if (m_dictPosKey2View.ContainsKey(viewKey))
            {
                // already have a POS view for this server and view, just show it
                if (!bMainView)
                {
                    // Only the extra form is disposed here; the main form is the one registered,
                    // so disposing it would close the open view.
                    livePOSForm.Dispose();
                }

                livePOSForm = m_dictPosKey2View[viewKey];
                livePOSForm.Show();
                if (bMainView)
                {
                    // The main view is reused for any register, so the requested register is
                    // applied as a selection instead of opening a second window.
                    livePOSForm.SelectRegister(nRegister);
                }

                if (livePOSForm.WindowState == FormWindowState.Minimized)
                {
                    livePOSForm.WindowState = FormWindowState.Normal;
                }

                // Focus is posted through BeginInvoke so that it runs after Show has finished its
                // own activation.
                livePOSForm.BeginInvoke(new MethodInvoker(delegate { livePOSForm.Focus(); }));
                // Null tells the caller that no new view was created, even though an existing one
                // is now shown.
                return null;
            }

            // a POS live source is opened only for the first POS live view
            var openPOSLiveSource = m_dictPosKey2DisplayData.Count == 0;

            livePOSForm.Key = viewKey;
            // Every new view gets its own display object; this field then refers only to the most
            // recent one.
            m_oPOSDisplayLive = new VigilCommon.CPOSDisplay();
            var liveColumns = new List<VigilCommon.CPOSDisplay.EnumDisplayColumns>
            {
                VigilCommon.CPOSDisplay.EnumDisplayColumns.eIdx,
                VigilCommon.CPOSDisplay.EnumDisplayColumns.eServerTime,
                VigilCommon.CPOSDisplay.EnumDisplayColumns.eReceiptNo,
                VigilCommon.CPOSDisplay.EnumDisplayColumns.eRegisterNum,
                VigilCommon.CPOSDisplay.EnumDisplayColumns.eCashier,
                VigilCommon.CPOSDisplay.EnumDisplayColumns.eValueChar,
                VigilCommon.CPOSDisplay.EnumDisplayColumns.eQuantity,
                VigilCommon.CPOSDisplay.EnumDisplayColumns.eItem,
                VigilCommon.CPOSDisplay.EnumDisplayColumns.eValueNum,
                VigilCommon.CPOSDisplay.EnumDisplayColumns.eTerminalNum
            };
            m_oPOSDisplayLive.POSListView = livePOSForm.lvwPOSLiveResults;
            m_oPOSDisplayLive.SetColumns(liveColumns);
            var liveSettings = SettingsManager.GetSettingInstance<LiveVideoSettings>();
            // The row limit is read from the live video settings when the view is created, so
            // later changes do not affect views already open.
            m_oPOSDisplayLive.MaxRows = (int)liveSettings.MaxPOSLiveScroll;
            m_oPOSDisplayLive.RegisterFilter = nRegister;
            livePOSForm.IsMainView = bMainView;
            livePOSForm.MyServer = Server;
            livePOSForm.MyPOSDispData = m_oPOSDisplayLive;
            livePOSForm.POSController = this;

            // Decided before the view is added below; testing the count after the Add would never
            // see zero.
            if (openPOSLiveSource)
            {
                // Open POS live source for this server
                LocalServices.PosModule.POSLiveEngine.AddLivePOSDataViewServer(Server);
            }


            //add and show this POS view
            m_dictPosKey2View.Add(viewKey, livePOSForm);
            m_dictPosKey2DisplayData.Add(viewKey, m_oPOSDisplayLive);
            if (livePOSForm.WindowState == FormWindowState.Minimized)
            {
                livePOSForm.WindowState = FormWindowState.Normal;
            }

            livePOSForm.Show();
            livePOSForm.BeginInvoke(new MethodInvoker(delegate { livePOSForm.Focus(); }));

            // A missing or unreadable registry value falls back to false, so the window floats
            // unless docking is requested.
            var dock = NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(Registry.CurrentUser,
                "Software\\ZENLELIX Tech\\Vigil Client", "POSLiveDocked", ""), false);
            // Non-short-circuit OR, so the registry value is read even when bDocked is already
            // true.
            if (bDocked | dock)
            {
                DockController.DockDockableForm(livePOSForm, Languages.GetLanString("IDS_POSLIVE", false));
            }

            //load cache rows after POS view init, to make sure that new added POS view has the live cache data
            RefreshFromCache(viewKey);
            return livePOSForm;
        }
        catch (Exception ex)
        {
            // Any failure is shown with full exception text, and null is returned as for the
            // already-open case.
            _ = VigilMessageBox.Show(ex.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        return null;
    }

    /// <summary>
    /// Processing given parser records from server for USE in live POS view
    /// </summary>
    /// <param name="dvrGuid">GUID of the server the records come from</param>
    /// <param name="pars">Parser holding the POS records</param>
    public void ProcessLivePOS(string dvrGuid, ATLPARSERLib.Parser pars)
    {
        try
        {
            VigilCommon.CPOSDisplay oPOSDispData;
            var bFirst = true;
            List<string> records = null;
            int count1 = 0;

            // Views are fed only while at least one is open; the overlay pass below runs in either
            // case.
            if (DisplayingLiveData)
            {
                foreach (var posView in m_dictPosKey2View.Values)
                {
                    // Retrieves the record parser and checks if there are any records
                    oPOSDispData = m_dictPosKey2DisplayData[posView.Key];
                    // Every view walks the whole parser from the start, so each record reaches
                    // every view.
                    pars.MoveFirst();
                    while (!pars.IsEOF())
                    {
                        if (pars.Field("idx", "").Length > 0)
                        {
                            // Each row is a new list, because the same instance is kept in the
                            // cache and handed to the display.
                            records = new List<string>();
                            _ = NoneExceptionConvert.ToInt32WithDefault(pars.Field("Register_Num", ""), 0);
                            records.Add(pars.Field("idx", ""));
                            records.Add(CGlobals.FormatDateTime(pars.Field("server_time", "")));
                            records.Add(pars.Field("receipt_no", ""));
                            records.Add(pars.Field("Register_Num", ""));
                            records.Add(pars.Field("cashier", ""));
                            records.Add(pars.Field("value_char", ""));
                            // Quantity is parsed with invariant culture and shown with two
                            // decimals, e.g. "3" becomes "3.00"; an empty field stays empty.
                            records.Add(string.IsNullOrEmpty(pars.Field("quantity", "")) ? string.Empty : NoneExceptionConvert
                                .ToDecimalWithDefault(pars.Field("quantity", ""), CultureInfo.InvariantCulture).ToString("0.00"));
                            records.Add(pars.Field("item", ""));
                            records.Add(string.IsNullOrEmpty(pars.Field("value_num", ""))
                                ? string.Empty
                                : Server.DecimalToPOSCurrencyString(NoneExceptionConvert.ToDecimalWithDefault(pars.Field("value_num", ""),
                                    CultureInfo.InvariantCulture)));

                            // Terminal must stay the last element, because RefreshFromCache reads
                            // the terminal from item[^1].
                            records.Add(pars.Field("Terminal", ""));
                            oPOSDispData.AddRecord(records, NoneExceptionConvert.ToInt32WithDefault(pars.Field("Terminal", ""), 0), true);

                            // Register may be changed  for parent monitor
                            if (posView.IsMainView)
                            {
                                posView.UpdateRegistersCombox(NoneExceptionConvert.ToLongWithDefault(pars.Field("Register_Num", ""), 0));
                            }

                            // Rows are cached only on the first view's pass so that each record is
                            // stored once, not once per open view.
                            if (bFirst)
                            {
                                m_colPOSCache.Add(records);
                                // The oldest row is dropped once the cache holds more than 100,
                                // keeping the newest 100.
                                if (m_colPOSCache.Count > MAX_POS_CACHE)
                                {
                                    m_colPOSCache.Remove(m_colPOSCache[0]);
                                }
                            }
                        }

                        pars.MoveNext();
                    }

                    // Set after the first view's loop; records go into the cache only while that
                    // view is processed.
                    bFirst = false;
                }
            }

            // Feed the POS data to the video overlays
            pars.MoveFirst();
            while (!pars.IsEOF())
            {
                if (pars.Field("idx", "").Length > 0)
                {
                    count1 = FindPOSCamera(dvrGuid, pars);
                    if (count1 >= 0)
                    {
                        var receiptNo = pars.Field("receipt_no", "");
                        // The last receipt is tracked per server and camera, e.g. "guid-2", so
                        // receipts from different cameras do not reset each other.
                        var cameraKey = $"{dvrGuid}-{count1}";

                        // The first record seen for a camera is never treated as a new receipt,
                        // because no previous number exists yet.
                        var isNewReceipt = m_dictLastReceiptNos.TryGetValue(cameraKey, out var lastReceiptNo)
                                           && receiptNo != lastReceiptNo;

                        if (LocalServices.LiveProvider != null)
                        {
                            LocalServices.LiveProvider.OSDAddData(pars, dvrGuid, count1, isNewReceipt);
                        }

                        if (LocalServices.VirtualSwitchModule != null && LocalServices.VirtualSwitchModule.VirtualSwitch != null)
                        {
                            LocalServices.VirtualSwitchModule.VirtualSwitch.OSDAddData(pars, dvrGuid, count1, isNewReceipt);
                        }

                        // Stored after the overlays are fed, so the comparison above always uses
                        // the previous record's number.
                        m_dictLastReceiptNos[cameraKey] = receiptNo;
                    }
                }

                pars.MoveNext();
            }
        }
        catch (Exception ex)
        {
            _ = VigilMessageBox.Show(ex.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }
    }

    /// <summary>
    /// Gets whether any POS live view is open
    /// </summary>
    public bool DisplayingLiveData => m_dictPosKey2DisplayData.Count > 0;

    /// <summary>
    /// close all windows of this server, and clear up data view dictionary
    /// </summary>
    public void ShutDown()
    {
        try
        {
            // Iterates a copy because closing a form can call RemoveDataView, which changes the
            // dictionary.
            foreach (var posView in new List<frmServerLivePOS>(m_dictPosKey2View.Values))
            {
                if (posView is { IsDisposed: false })
                {
                    posView.Close();
                    posView.Dispose();
                }
            }

            // New collections are created instead of calling Remove for each view, so the live
            // source is not released here.
            m_dictPosKey2View = new Dictionary<string, frmServerLivePOS>();
            m_dictPosKey2DisplayData = new Dictionary<string, VigilCommon.CPOSDisplay>();
            m_colPOSCache = new List<List<string>>();
        }
        catch (Exception ex)
        {
            _ = VigilMessageBox.Show(ex.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }
    }

    /// <summary>
    /// Resolves the camera showing the terminal or register of the current POS record.
    /// </summary>
    /// <param name="dvrGuid">GUID of the server the record comes from</param>
    /// <param name="pars">Parser positioned on the POS record</param>
    /// <returns>The camera number, or -1 if none was found</returns>
    private int FindPOSCamera(string dvrGuid, ATLPARSERLib.Parser pars)
    {
        try
        {
            int nCamera;
            int nRegister;
            //resolve the camera number based on Terminal_Num, Register_Num
            var dvrServer = LocalServices.DvrServers[dvrGuid];
            if (dvrServer != null)
            {
                // Terminal takes precedence; Register_Num is used as the camera hint only when
                // Terminal is missing or not a number.
                nCamera = NoneExceptionConvert.ToInt32WithDefault(pars.Field("Terminal", ""), -1);
                if (nCamera < 0)
                {
                    nCamera = NoneExceptionConvert.ToInt32WithDefault(pars.Field("Register_Num", ""), -1);
                }

                nRegister = NoneExceptionConvert.ToInt32WithDefault(pars.Field("register_num", ""), -1);
                return dvrServer.GetPOSPriorityCam(nCamera, nRegister);
            }

            return -1;
        }
        catch (Exception ex)
        {
            _ = VigilMessageBox.Show(ex.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        return -1;
    }

    /// <summary>
    /// Adds records from the cache into POS live display.
    /// </summary>
    public void RefreshFromCache(string sDataViewKey)
    {
        // Check if the POS data view is open
        if (m_dictPosKey2DisplayData.TryGetValue(sDataViewKey, out var posDisplay))
        {
            if (m_colPOSCache != null)
            {
                foreach (var item in m_colPOSCache)
                {
                    // The terminal number is taken from the last column of the cached row; a
                    // non-numeric value becomes 0.
                    posDisplay.AddRecord(item, NoneExceptionConvert.ToInt32WithDefault(item[^1], 0), true);
                }
            }
        }
    }

    /// <summary>
    /// Releases the reference to the live POS display
    /// </summary>
    public void Dispose() => m_oPOSDisplayLive = null;

    /// <summary>
    /// Closes the main POS live form if it is open.
    /// </summary>
    public void CloseExistingForm()
    {
        if (m_serverLivePOSForm != null && !m_serverLivePOSForm.IsDisposed)
        {
            m_serverLivePOSForm.Close();
        }
    }
}
