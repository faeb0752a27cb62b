/*
 * Tags playback footage on a server, removes tags and lists them, all through the tag-footage
 * server command with an Operation parameter of add, remove or get. TagFootageFromPlayback builds
 * a tag from the playback's marker or actual times and lets the user edit it in a details form. It
 * then hands the edited tag to UpdateTaggedFootage, which sends it and warns on failure. After a
 * successful tag it can go on to lock the same footage, and it refreshes the local tagged-footage
 * list. GetTaggedFootageList reads the server's reply row by row and keeps only rows for cameras
 * the user has permission to see.
 */
using ATLPARSERLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VIGILClient.MarkedFootage;
using VIGILClient.Playback;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Utils;

namespace VIGILClient.TaggedFootage
{
    public  class modTaggedFootage
    {
        /// <summary>
        /// Returns true only when the tag was sent and the server answered OK. A null playback, a
        /// playback with no server, or a server without tagged-footage support returns false at
        /// once, with no dialog shown.
        /// </summary>
        public static bool TagFootageFromPlayback(CPlayback oPlayback)
        {
            CServer oServer = null;
            bool bResult = false;
            if (oPlayback != null) {
                oServer = oPlayback.Server;
            }
            // oPlayback is non-null whenever oServer is, because oServer is only ever taken from
            // it, so the playback members below can be read safely.
            if((oServer !=null) && (oServer.TaggedFootageSupported ))
            {
                CTaggedFootage oTaggedFootage = new CTaggedFootage() {
                    CameraNumber = oPlayback.CameraNumber,
                    Username = oPlayback.Server.UserName,
                    DigitalPresetNo = oPlayback.DigitalPresetNo,
                    PhysicalPresetNo = oPlayback.PhysicalPresetNo
                

                };

                DateTime tempStart;
                // A marker value of "-1" selects the playback's actual start time instead. Any
                // other marker value that fails to parse leaves StartTime at its default and does
                // not fall back to the actual time.
                if (oPlayback.MarkerStartFrameTimestamp != "-1")
                {
                    if (DateTime.TryParse(oPlayback.MarkerStartFrameTimestamp, out tempStart))
                    {
                        oTaggedFootage.StartTime = tempStart; 
                    }
                }
                else
                    if (DateTime.TryParse(oPlayback.ActualStartTime, out tempStart))
                    {
                        oTaggedFootage.StartTime = tempStart;                        
                    }

                DateTime tempEnd;
                // Same rule as the start time: "-1" falls back to ActualEndTime, and an
                // unparseable marker leaves EndTime unset.
                if (oPlayback.MarkerEndFrameTimestamp!="-1")
                {
                    if (DateTime.TryParse(oPlayback.MarkerEndFrameTimestamp,out tempEnd ))
                    {
                        oTaggedFootage.EndTime = tempEnd;
                    }
                }
                else
                    if (DateTime.TryParse(oPlayback.ActualEndTime, out tempEnd ))
                    {
                        oTaggedFootage.EndTime = tempEnd;                        
                    }

                DateTime tempCue;
                // If the current timestamp does not parse, the cue point falls back to StartTime.
                // StartTime may itself still be its default if neither start value parsed.
                if (DateTime.TryParse(oPlayback.CurrentTimestamp, out tempCue ))
                {
                    oTaggedFootage.CueTime  = tempCue;
                }
                else
                {
                    oTaggedFootage.CueTime  = oTaggedFootage.StartTime ;
                }

                using (frmTaggedFootageDetails oForm = new frmTaggedFootageDetails()) 
                {
                    // Whatever Display returns is passed straight to UpdateTaggedFootage. If that
                    // value is null, UpdateTaggedFootage returns false without showing its failure
                    // message, so nothing further happens here.
                    bResult =  modTaggedFootage.UpdateTaggedFootage( oForm.Display(oTaggedFootage, oServer, null), oServer);
                }

                // Offer to lock the footage if it was tagged.
                if (bResult)           
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_PROMPT_FOOTAGE_TAGGED"), Languages.GetLanString("IDS_TAG_FOOTAGE"), 
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The lock offer appears only on servers that report CanLockVideo. The success
                    // message above is shown either way.
                    if (oServer.CanLockVideo)
                    {
                        if (VigilMessageBox.Show(Languages.GetLanString("IDS_LOCK_VIDEO_PROMPT"), Program.MainForm.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
                        {
                            List<CPlayback> lstPlayback = new List<CPlayback>() { oPlayback };
                            // A range counts only when at least one range frame exists, so
                            // RangeFramesCount 0 gives false and 3 gives true. The same flag is
                            // passed to both the lockable check and the lock call.
                            bool bHasRange = oPlayback.RangeFramesCount > 0 ;
                            List<CServer> lstLockableServers, lstFailedToLockServers;
                            // When the footage is not lockable, the user gets the too-big warning
                            // and no lock is attempted. The two server lists returned here are not
                            // used further in this method.
                            if (MarkedFootageHelper.IsFootageLockable(lstPlayback, bHasRange, out lstLockableServers, out lstFailedToLockServers))
                            {
                                bool bLock;
                                // Use Soft Lock if MarkedFootage API is enabled
                                if (oServer.MarkedFootageVersion >= 1)
                                {
                                    using (frmEditMarkedFootage oForm = new frmEditMarkedFootage(false, false, true))
                                    {
                                        // If the user cancels this dialog, no lock is made and no
                                        // message is shown.
                                        if (oForm.ShowDialog(Program.MainForm) == DialogResult.OK)
                                        {
                                            MarkedFootageHelper.LockFootage(lstPlayback, bHasRange, oForm.FootageName, oForm.Notes, out bLock);
                                        }
                                    }
                                }
                                // Else use Hard Lock
                                else
                                {
                                    // Passes empty name and notes because this path has no dialog
                                    // for them.
                                    MarkedFootageHelper.LockFootage(lstPlayback, bHasRange, "", "", out bLock);
                                }
                            }
                            else
                            {
                                VigilMessageBox.Show(Languages.GetLanString("IDS_LOCK_VIDEO_FAIL_TOO_BIG"), Program.MainForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            
                        }
                    }

                    // The refresh runs after every successful tag, whether the user locked the
                    // footage, declined the lock, or the lock failed.
                    LocalServices.TaggedFootage.Refresh();
                }
                
            }
            return bResult;
        }


        /// <summary>
        /// Sends an add request carrying every field of the tag, including its IDX. Returns true
        /// only when the reply's Result field is exactly "OK". A null reply counts as failure and
        /// shows the warning. A null tag or null server returns false silently.
        /// </summary>
        public static bool UpdateTaggedFootage(CTaggedFootage oTaggedFootage, CServer oServer)
        {
            bool bResult = false;

            if (oTaggedFootage != null && oServer != null)
            {
                CRequest req = new CRequest();
                req.ServerCommand = ATLREQUESTLib.eCommand.eTagFootageCommand;
                req.AddParam("Operation", "add");
                req.AddParam("IDX", oTaggedFootage.IDX);
                req.AddParam("CameraNumber", oTaggedFootage.CameraNumber.ToString());
                // All three times go through CGlobals.FormatDateTime with the same flag, so start,
                // end and cue share one text format on the wire.
                req.AddParam("StartTime", CGlobals.FormatDateTime<DateTime>(oTaggedFootage.StartTime, true));
                req.AddParam("EndTime", CGlobals.FormatDateTime<DateTime>(oTaggedFootage.EndTime, true));
                req.AddParam("CueTime", CGlobals.FormatDateTime<DateTime>(oTaggedFootage.CueTime, true));
                req.AddParam("Description", oTaggedFootage.Description);
                req.AddParam("Notes", oTaggedFootage.Notes);
                req.AddParam("Username", oTaggedFootage.Username);
                req.AddParam("digital_preset", oTaggedFootage.DigitalPresetNo.ToString ());
                req.AddParam("physical_preset", oTaggedFootage.PhysicalPresetNo.ToString ());
                
                Parser parser = oServer.SendRequest(req, true, 0, true);
                if (parser != null)
                {
                    bResult = parser.Field("Result", "") == "OK";
                }

                if (!bResult)
                    VigilMessageBox.Show(Languages.GetLanString("IDS_PROMPT_FOOTAGE_TAG_FAILED"), Languages.GetLanString("IDS_TAG_FOOTAGE"), 
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return bResult;

        }

        /// <summary>
        /// Builds a single remove request that repeats the IDX parameter once for each tag in the
        /// list. An empty list sends the request with no IDX at all.
        /// </summary>
        internal static bool   UntagFootage(CServer oServer, List<CTaggedFootage> colFootageIDX)
        {
            bool bResult = false;
           
            if (oServer != null )                
            {
                CRequest req = new CRequest();
                req.ServerCommand = ATLREQUESTLib.eCommand.eTagFootageCommand;
                req.AddParam("Operation", "remove");
                foreach (CTaggedFootage footage in colFootageIDX)
                {
                    req.AddParam("IDX", footage.IDX );
                }
                // The reply is ignored, so any non-null server gives a true result even if the
                // server rejected the removal. colFootageIDX must be non-null when oServer is,
                // because the loop reads it.
                oServer.SendRequest(req, true, 0, true);

                bResult = true;
            }

            return bResult;
        }


        /// <summary>
        /// Returns null when the server is null or the reply is missing or not OK. Returns a list,
        /// possibly empty, when the reply is OK, so callers can tell a failed fetch from a user
        /// with no permitted tags.
        /// </summary>
        internal static List<CTaggedFootage> GetTaggedFootageList(CServer oServer, string sUsername)
        {
            List<CTaggedFootage> colTaggedFootage = null;
            // Send Request.

            if (oServer != null)
            {
                VIGILClient.VIGILCom.Common.CRequest req = new VIGILClient.VIGILCom.Common.CRequest();
                req.ServerCommand = ATLREQUESTLib.eCommand.eTagFootageCommand  ;
                req.AddParam("Operation", "get");
                req.AddParam("Username", sUsername);

                Parser parser = oServer.SendRequest(req, true, 0, true);
                if (parser != null && parser.Field("Result", "") == "OK")
                {
                    colTaggedFootage = new List<CTaggedFootage>();
                    // Each pass reads the current reply row, and MoveNext runs at the end of every
                    // pass, including passes that skip a row for lack of permission, so the loop
                    // always advances.
                    while (!parser.IsEOF())
                    {
                        // Add only footage for authorised cameras
                        int iCameraNo = NoneExceptionConvert.ToInt32WithDefault(parser.Field("camera_number", ""), 0);
                        // A missing or non-numeric camera_number becomes 0. That row is then kept
                        // or dropped by the permission check on camera 0.
                        if (oServer.HasPermissionToCamera(iCameraNo))
                        {
                            // Dates that fail to parse default to DateTime.FromOADate(0), and
                            // preset numbers that fail to parse default to -1. A malformed row
                            // still produces an entry instead of throwing.
                            CTaggedFootage oFootage = new CTaggedFootage
                            {
                                CameraNumber = iCameraNo,
                                CueTime = NoneExceptionConvert.ToDateTimeWithDefault(parser.Field("cue_time", ""), DateTime.FromOADate(0)),
                                Description = parser.Field("description", ""),
                                EndTime = NoneExceptionConvert.ToDateTimeWithDefault(parser.Field("end_time", ""), DateTime.FromOADate(0)),
                                IDX = parser.Field("idx", ""),
                                Notes = parser.Field("notes", ""),
                                StartTime = NoneExceptionConvert.ToDateTimeWithDefault(parser.Field("start_time", ""), DateTime.FromOADate(0)),
                                TagTime = NoneExceptionConvert.ToDateTimeWithDefault(parser.Field("tag_time", ""), DateTime.FromOADate(0)),
                                Username = parser.Field("username", ""),
                                DigitalPresetNo = NoneExceptionConvert.ToInt32WithDefault(parser.Field("digital_preset", ""), -1),
                                PhysicalPresetNo = NoneExceptionConvert.ToInt32WithDefault(parser.Field("physical_preset", ""), -1)
                            };
                            colTaggedFootage.Add(oFootage);
                        }
                        parser.MoveNext();
                    }
                }
            }
            return colTaggedFootage;
        }
    }
}
