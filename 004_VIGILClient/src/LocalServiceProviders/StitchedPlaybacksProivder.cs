/*
 * Collects playback search results from one or more servers and plays them back one after another
 * as a single stitched playback. AddToExportsList queues search parameters and keeps a list form
 * in front of the user. View asks each queued search for its index list and gives each entry a run
 * of frame numbers on one shared timeline. It puts every returned record into one export request,
 * then opens that as a single playback window. RemoveFromExportsList drops the entries of a server
 * that goes away.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ATLPARSERLib;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Utils;
using VIGILClient.Playback;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS;

namespace VIGILClient.LocalServiceProviders
{
    class StitchedPlaybacksProivder : ILocalServiceProvider
    {
        private readonly LocalServiceStartOption _startOption;

        /// <summary>
        /// Queue order is playback order; the first entry also supplies the base parameters in
        /// View.
        /// </summary>
        public List<CSearchParameters> ExportsList { get; private set; }

        /// <summary>
        /// Record fields copied from each index list into the combined request, after the server,
        /// port and preset of that record.
        /// </summary>
        readonly List<string> m_sFields = new List<string>
                                          {
                                              "Filename",
                                              "FrameFrom",
                                              "FrameTo",
                                              "StartTime",
                                              "EndTime",
                                              "RecordMode"
                                          };

        private frmStitchedPlayback frmStitchedExport;

        public StitchedPlaybacksProivder(LocalServiceStartOption startOption = LocalServiceStartOption.StartManually)
        {
            _startOption = startOption;
            ExportsList = new List<CSearchParameters>();
        }

        public void AddToExportsList(CSearchParameters parameters)
        {
            // The entry is queued before the form is created or refreshed, so the refreshed list
            // includes it.
            ExportsList.Add(parameters);

            if (frmStitchedExport == null || frmStitchedExport.IsDisposed)
            {
                frmStitchedExport = new frmStitchedPlayback();
            }

            // Shown owned by the main form only when hidden; otherwise the existing window is
            // refreshed and raised.
            if (!frmStitchedExport.Visible)
            {
                frmStitchedExport.Show(Program.MainForm);
            }
            
            frmStitchedExport.UpdateList(true,true);
            frmStitchedExport.BringToFront();
        }

        public void RemoveFromExportsList(CServer server)
        {
            // Entries are filtered only while a form reference is held, and the list view is
            // refreshed afterwards.
            if(frmStitchedExport != null )
            {
                int i = 0;
                while( i < ExportsList.Count() )
                {
                    // The index moves on only when nothing was removed, because RemoveAt shifts
                    // the next entry into slot i.
                    if (ExportsList[i].Server.Equals(server))
                    {
                        ExportsList.RemoveAt(i);                        
                    }
                    else
                    {
                        i++;
                    }
                }
                frmStitchedExport.UpdateList(false, false);
            }
        }

        public bool View()
        {
            var nCount = 0;
            var bResult = false;
            CRequest oRequest = null;
            Parser oParser = null;

            List<CSearchParameters> stitchedParameters = new List<CSearchParameters>();

            foreach (CSearchParameters oParam in ExportsList )
            {
                CSearchParameters parameters = oParam.Copy();

                // The original parameters are used for the query; the copy takes the stitched
                // frame range.
                oParser = CGlobals.GetIndexList(oParam, false);
                // Each entry covers [start, end) on the shared timeline. Example: entries of 100
                // and 50 frames get 0–100 and 100–150, and the total is 150.
                parameters.StitchedStartFrame = nCount;
                nCount += AddResult(ref oRequest, oParser, oParam.Server.RemoteServer, oParam.Server.GetIPPort(CClientServer.EnumIPPortIndex.ePlaybackPort), oParam.DigitalPresetSourceInfo);
                
                parameters.StitchedEndFrame = nCount;

                stitchedParameters.Add(parameters);
            }

            // A total of zero means no search returned frames, so the no-record message is shown
            // instead.
            if (nCount > 0)
            {
                if(oRequest != null)
                { 
                    // The combined frame count goes on the request, and a new parser is then
                    // loaded from the request data. That parser is passed to the playback window.
                    oRequest.AddParam("TotalFrames", nCount.ToString());
                    oParser = new ParserClass();
                    CClientServer.ChunkParsData(ref oParser, oRequest.Data());
                }

                var parameters = ExportsList[0].Copy();
                parameters.CameraName = "Stitched Playback";
                parameters.StitchedPlaybacks = stitchedParameters;
                // A negative index means no free playback slot. The message fills its [XXX]
                // placeholder with the fixed value 16.
                if (RunningPlaybacksManager.GetAvailablePlaybackArrayIndex() < 0)
                {
                    VigilMessageBox.Show(
                        Languages.GetLanString("IDS_CLIENT_MAX_PLAYBACK_REACHED")
                                 .Replace("[XXX]", 16.ToString()),
                        Program.MainForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    bool bAutomaticRestart;
                    CPlayback oPlayback;
                    
                    if (RunningPlaybacksManager.CreatePlaybackWindow(parameters, -1, false, ref oParser, null, out bAutomaticRestart, out oPlayback, null, null, isStitchedPlayback: true))
                    {
                        bResult = true;
                    }
                    else
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_NORECORDFOUND"),
                                             COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK,
                                             MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_NORECORDFOUND"),
                                     COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK,
                                     MessageBoxIcon.Information);
            }

            return (bResult);
        }

        /// <summary>
        /// Appends every record of one index list to the shared request, which is created on first
        /// use. It returns that list's TotalFrames. A null parser or one with no records adds
        /// nothing and returns 0, and a TotalFrames that cannot be read also counts as 0.
        /// </summary>
        private int AddResult(ref CRequest oReq, Parser oParser, string sServer, int nPort, string digitalPresetSourceInfo = "")
        {
            int nCount = 0;
            if (oParser != null)
            {
                if (oParser.RecordCount > 0)
                {
                    if (oReq == null)
                    {
                        oReq = new CRequest { ServerCommand = ATLREQUESTLib.eCommand.eExportCommand };
                    }

                    nCount = ((IParser)oParser).Field("TotalFrames", "").ToInt32WithDefault(0);
                    ((IParser)oParser).MoveFirst();
                    while (!((IParser)oParser).IsEOF())
                    {
                        // Each record repeats server, port and preset, so the request can mix
                        // records from several servers.
                        oReq.AddParam("Server", sServer);
                        oReq.AddParam("Port", nPort.ToString());
                        oReq.AddParam("DigitalPreset", digitalPresetSourceInfo);
                        foreach (string strField in m_sFields)
                        {
                            oReq.AddParam(strField, ((IParser)oParser).Field(strField, ""));
                        }
                        ((IParser)oParser).MoveNext();
                    }
                }
            }
            return (nCount);
        }

        void ILocalServiceProvider.Run()
        {
        }

        void ILocalServiceProvider.Destroy()
        {
        }

        LocalServiceStartOption ILocalServiceProvider.StartOption
        {
            get { return _startOption; }
        }
    }
}
