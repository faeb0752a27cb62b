/*
 * Marks recorded footage on servers as restricted or locked. The list-based entry points group
 * playbacks by server, turn each playback into a channel and time range, and call the per-server
 * methods. Depending on the server's MarkedFootageVersion, those methods send one
 * InsertMarkedFootage request for all items or one for each item in turn, and show the busy
 * animation meanwhile. IsFootageLockable asks the server beforehand whether the ranges may be
 * locked. Results are combined with a logical AND across servers, and a cancel in the busy
 * animation stops further work.
 */
using System;
using System.Collections.Generic;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom.Common;
using VIGILClient.Playback;
using Vigil.Localization;
using Vigil.Utils;
using LocalServices = VIGILClient.LocalServices;

namespace VIGILClient.MarkedFootage
{
    public class MarkedFootageHelper
    {
        #region Restrict

        /// <summary>
        /// Returns true only if every server processed succeeded, and an empty playback list
        /// returns true without any request. When the user cancels on one server, later servers are
        /// not processed and cancelled is left true.
        /// </summary>
        public static bool RestrictFootage(List<CPlayback> playbacks, bool markedRegionOnly, string name, string notes, out bool cancelled)
        {
            cancelled = false;

            Dictionary<CServer, List<CPlayback>> serverPlaybacks = GetServerPlaybacks(playbacks);

            bool result = true;
            foreach (CServer server in serverPlaybacks.Keys)
            {
                result &= RestrictFootage(server,
                    GetMarkedFootageItems(serverPlaybacks[server], markedRegionOnly, name, notes),
                    out cancelled);
                if (cancelled) break;
            }

            return result;
        }

        /// <summary>
        /// Same flow as the list-based RestrictFootage, but it calls the per-server LockFootage.
        /// </summary>
        public static bool LockFootage(List<CPlayback> playbacks, bool markedRegionOnly, string name, string notes, out bool cancelled)
        {
            cancelled = false;

            Dictionary<CServer, List<CPlayback>> serverPlaybacks = GetServerPlaybacks(playbacks);

            bool result = true;
            foreach (CServer server in serverPlaybacks.Keys)
            {
                result &= LockFootage(server,
                        GetMarkedFootageItems(serverPlaybacks[server], markedRegionOnly, name, notes),
                        out cancelled);
                if (cancelled) break;
            }

            return result;
        }

        public static bool RestrictFootage(CServer server, List<MarkedFootageItem> items, out bool cancelled)
        {
            cancelled = false;
            bool result = true;
            // Version 1 and above restrict all items in one request. Older versions get one
            // request per item, which allows a cancel check between items.
            if (server.MarkedFootageVersion >= 1)
            {
                LocalServices.BusyAnimation.Show(Program.MainForm);
                LocalServices.BusyAnimation.UpdateString(Languages.GetLanString("IDS_RESTRICTING_VIDEO") + " [" + server.Description + "]...");

                result = MarkFootage(server, items, true);
                LocalServices.BusyAnimation.Hide();

                return result;
            }

            LocalServices.BusyAnimation.Show(Program.MainForm, items.Count > 1);
            int i = 1;
            string str;
            foreach (MarkedFootageItem item in items)
            {
                // With more than one item the busy text counts progress; for example, three items
                // show 1/3, then 2/3, then 3/3.
                if (items.Count > 1)
                {
                    str = $"{Languages.GetLanString("IDS_RESTRICTING_VIDEO")} [{server.Description}]...{i++}/{items.Count}";
                }
                else
                {
                    str = Languages.GetLanString("IDS_RESTRICTING_VIDEO") + " [" + server.Description + "]...";
                }
                LocalServices.BusyAnimation.UpdateString(str);

                // The first failing item stops the loop, and the method returns false.
                if (!MarkFootage(server, new List<MarkedFootageItem>() { item }, true))
                {
                    result = false;
                    break;
                }

                // Cancel is checked only after an item has been sent. A cancelled run reports true
                // with cancelled set, even though the later items were skipped.
                if (LocalServices.BusyAnimation.Cancelled)
                {
                    cancelled = true;
                    result = true;
                    break;
                }
            }
            LocalServices.BusyAnimation.Hide();

            return result;
        }

        public static bool LockFootage(CServer server, List<MarkedFootageItem> items, out bool cancelled)
        {
            cancelled = false;
            bool result = true;

            // Locking uses the opposite split. Version 0 and versions 2 and above send one request
            // per item, while version 1 or a negative version sends all items in one request.
            if (server.MarkedFootageVersion >= 2
                || server.MarkedFootageVersion == 0)
            {
                int i = 1;
                LocalServices.BusyAnimation.Show(Program.MainForm, items.Count > 1);
                string str;
                foreach (MarkedFootageItem item in items)
                {
                    if (items.Count > 1)
                    {
                        str = $"{Languages.GetLanString("IDS_LOCKING_VIDEO")} [{server.Description}]...{i++}/{items.Count}";
                    }
                    else
                    {
                        str = Languages.GetLanString("IDS_LOCKING_VIDEO") + " [" + server.Description + "]...";
                    }
                    LocalServices.BusyAnimation.UpdateString(str);

                    if (!MarkFootage(server, new List<MarkedFootageItem>() { item }, false))
                    {
                        result = false;
                        break;
                    }

                    if (LocalServices.BusyAnimation.Cancelled)
                    {
                        cancelled = true;
                        result = true;
                        break;
                    }
                }
                LocalServices.BusyAnimation.Hide();

                return result;
            }

            LocalServices.BusyAnimation.Show(Program.MainForm);
            LocalServices.BusyAnimation.UpdateString(Languages.GetLanString("IDS_LOCKING_VIDEO") + " [" + server.Description + "]...");

            result = MarkFootage(server, items, false);
            LocalServices.BusyAnimation.Hide();

            return result;
        }

        /// <summary>
        /// Checks each server separately and collects those that fail, then returns true only when
        /// the failed list is empty. allServers lists every server that had playbacks.
        /// </summary>
        public static bool IsFootageLockable(List<CPlayback> playbacks, bool markedRegionOnly,
            out List<CServer> allServers, out List<CServer> failedServers)
        {
            Dictionary<CServer, List<CPlayback>> serverPlaybacks = GetServerPlaybacks(playbacks);

            allServers = new List<CServer>(serverPlaybacks.Keys);
            failedServers = new List<CServer>();

            foreach (CServer server in serverPlaybacks.Keys)
            {
                if (!IsFootageLockable(server, serverPlaybacks[server], markedRegionOnly))
                {
                    failedServers.Add(server);
                }
            }

            return failedServers.Count == 0;
        }

        /// <summary>
        /// Servers below version 1 are reported as lockable without building any items.
        /// </summary>
        private static bool IsFootageLockable(CServer server, List<CPlayback> playbacks, bool markedRegionOnly)
        {
            if (server.MarkedFootageVersion < 1)
            {
                // Do not support this function for old server, just return true
                return true;
            }
            List<MarkedFootageItem> items = GetMarkedFootageItems(playbacks, markedRegionOnly, "", "");
            return IsFootageLockable(server, items);
        }

        public static bool IsFootageLockable(CServer server, List<MarkedFootageItem> items)
        {
            // Only version 1 servers are asked; all other versions report true without sending a
            // request.
            if (server.MarkedFootageVersion < 1
                || server.MarkedFootageVersion >= 2)
            {
                return true;
            }

            CRequest request = new CRequest()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eMarkedFootageCommand
            };
            request.AddParam("Operation", "GetIsFootageLockable");

            // Each item adds its own Channel, StartDate and EndDate parameters to the one request,
            // so the repeated names carry the ranges in item order.
            foreach (MarkedFootageItem item in items)
            {
                request.AddParam("Channel", item.Channel.ToString());
                request.AddParam("StartDate", CGlobals.FormatDateTime(item.StartDate, true));
                request.AddParam("EndDate", CGlobals.FormatDateTime(item.EndDate, true));
            }

            ATLPARSERLib.Parser p = server.SendRequest(
                server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), request);

            // No reply, or a missing or unconvertible IsFootageLockable field, counts as not
            // lockable.
            return p != null && p.Field("IsFootageLockable", "").ToBooleanVerboseWithDefault(false);
        }


        private static bool MarkFootage(CServer server, List<MarkedFootageItem> items, bool restrict)
        {
            // Fails at once, with no request, when CanRestrictVideo (for a restrict) or
            // CanLockVideo (for a lock) is false.
            if (restrict && !server.CanRestrictVideo
                || !restrict && !server.CanLockVideo)
            {
                return false;
            }

            CRequest request = new CRequest()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eMarkedFootageCommand
            };
            request.AddParam("Operation", "InsertMarkedFootage");
            request.AddParam("Username", server.LoggedOnUser.UserName);
            // Restricted and Locked are always opposite, so a request marks footage as either
            // restricted or locked, never both.
            request.AddParam("Restricted", restrict ? "1" : "0");
            request.AddParam("Locked", restrict ? "0" : "1");

            foreach (MarkedFootageItem item in items)
            {
                request.AddParam("Channel", item.Channel.ToString());
                request.AddParam("StartDate", CGlobals.FormatDateTime(item.StartDate, true));
                request.AddParam("EndDate", CGlobals.FormatDateTime(item.EndDate, true));
                request.AddParam("Name", item.Name);
                request.AddParam("Notes", item.Notes);
            }

            ATLPARSERLib.Parser p = server.SendRequest(
                server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), request);

            // Success needs a reply whose Result field is exactly OK.
            return p != null && p.Field("Result", "") == "OK";
        }

        /// <summary>
        /// Groups playbacks under their Server using the dictionary's key equality; the playbacks
        /// of one server keep their original order.
        /// </summary>
        private static Dictionary<CServer, List<CPlayback>> GetServerPlaybacks(List<CPlayback> playbacks)
        {
            Dictionary<CServer, List<CPlayback>> results =
                new Dictionary<CServer, List<CPlayback>>();

            foreach (CPlayback playback in playbacks)
            {
                if (!results.ContainsKey(playback.Server))
                {
                    results[playback.Server] = new List<CPlayback>();
                }
                results[playback.Server].Add(playback);
            }

            return results;
        }

        /// <summary>
        /// Builds one item per playback that yields a usable range, and copies the name and notes
        /// onto every item.
        /// </summary>
        private static List<MarkedFootageItem> GetMarkedFootageItems(List<CPlayback> playbacks, bool markedRegionOnly, string name, string notes)
        {
            List<MarkedFootageItem> results = new List<MarkedFootageItem>();
            foreach (CPlayback playback in playbacks)
            {
                DateTime start = DateTime.MinValue, end = DateTime.MinValue;
                if (markedRegionOnly)
                {
                    start = playback.MarkerStartFrameTimestamp.ToDateTimeWithDefault(DateTime.MinValue);
                    end = playback.MarkerEndFrameTimestamp.ToDateTimeWithDefault(DateTime.MinValue);
                }
                // If markers were not requested, or either marker does not convert, both bounds
                // fall back to the playback's actual start and end. For example, a marker start
                // with an empty marker end uses the actual range for both bounds.
                if (start == DateTime.MinValue || end == DateTime.MinValue)
                {
                    start = playback.ActualStartTime.ToDateTimeWithDefault(DateTime.MinValue);
                    end = playback.ActualEndTime.ToDateTimeWithDefault(DateTime.MinValue);
                }
                // A playback with no convertible range at all is left out, so there can be fewer
                // items than playbacks.
                if (start != DateTime.MinValue && end != DateTime.MinValue)
                {
                    results.Add(new MarkedFootageItem()
                    {
                        Channel = playback.CameraNumber,
                        StartDate = start,
                        EndDate = end,
                        Name = name,
                        Notes = notes
                    });
                }
            }

            return results;
        }

        #endregion
    }

    /// <summary>
    /// One channel and time range to mark, with the name and notes sent along with it.
    /// </summary>
    public class MarkedFootageItem
    {
        public int Channel { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
    }
}
