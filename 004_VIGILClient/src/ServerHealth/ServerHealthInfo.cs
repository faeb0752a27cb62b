/*
 * Holds one server's latest health snapshot: its identity and address, issue and critical-error
 * messages, drives with errors, an unacknowledged flag and the last update time. Clone produces an
 * independent copy, and CriticalErrorsHash reduces the critical-error list to one number that can
 * be compared between snapshots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ServerHealth
{
    class ServerHealthInfo
    {
        public string ServerGuid { get; set; }
        public string ServerIp { get; set; }
        public int ServerPort { get; set; }
        public List<string> Issues { get; set; }
        public List<string> CriticalErrors { get; set; }
        public List<HardDriveInfo> HardDriveErrors { get; set; }
        public bool HasUnacknowledgedErrors { get; set; }
        public DateTime LastUpdate { get; set; }

        public int CriticalErrorsHash
        {
            get
            {
                // A null list yields 0; otherwise the messages are joined without separators and
                // the hash of that string is returned.
                if(CriticalErrors == null)
                {
                    return 0;
                }
                return String.Join("", CriticalErrors).GetHashCode();
            }
        }


        public ServerHealthInfo()
        {
            Issues = new List<string>();
            CriticalErrors = new List<string>();
            HardDriveErrors = new List<HardDriveInfo>();
            // Starts at DateTime.MinValue so any real update time compares as later.
            LastUpdate = DateTime.MinValue;
        }

        public ServerHealthInfo Clone()
        {
            // Both string lists are copied into new lists, so changes to the clone's lists leave
            // this instance alone; ToList requires them to be non-null.
            ServerHealthInfo clone = new ServerHealthInfo()
            {
                ServerGuid = ServerGuid,
                ServerIp = ServerIp,
                ServerPort = ServerPort,
                Issues = Issues.ToList(),
                CriticalErrors = CriticalErrors.ToList(),
                HasUnacknowledgedErrors = HasUnacknowledgedErrors,
                LastUpdate = LastUpdate,
            };

            clone.HardDriveErrors = new List<HardDriveInfo>();
            // Each drive entry is cloned rather than shared, so the copy's drive data is detached
            // from the original.
            foreach(HardDriveInfo hd in HardDriveErrors)
            {
                clone.HardDriveErrors.Add(hd.Clone());
            }

            return clone;
        }

    }
}
