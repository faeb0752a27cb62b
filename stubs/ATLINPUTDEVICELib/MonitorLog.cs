// Stand-in for the monitor log of the ATLINPUTDEVICELib COM library (see InputDevice.cs): it
// records which camera each virtual switch monitor shows, in a text file in Path, and answers the
// search by monitor from that file, in the table form ATLPARSERLib reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace ATLINPUTDEVICELib
{
    public interface MonitorLog
    {
        /// <summary>The folder of the log file.</summary>
        string Path { get; set; }

        /// <summary>Monitor nMonitor shows camera nCamera of the recorder bstrDVRGUID from now on; a
        /// camera below 0 means the monitor shows nothing.</summary>
        void ChangeCamera(int nMonitor, int nCamera, string bstrDVRGUID);

        /// <summary>
        /// What monitor nMonitor showed between the two times: one record per camera shown, with the
        /// fields GUID, Camera, StartTime and EndTime, the times cut to the searched span.
        /// </summary>
        string Search(int nMonitor, string bstrStartTime, string bstrEndTime);
    }

    public class MonitorLogClass : MonitorLog
    {
        public const string FileName = "MonitorLog.txt";
        private const char RECORD_DELIM = (char)0x05;
        private const char FIELD_DELIM = (char)0x04;
        private const string TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        public string Path { get; set; } = string.Empty;

        private string LogFile => System.IO.Path.Combine(Path ?? string.Empty, FileName);

        public void ChangeCamera(int nMonitor, int nCamera, string bstrDVRGUID)
        {
            string line = string.Join("\t", DateTime.Now.ToString(TIME_FORMAT, CultureInfo.InvariantCulture),
                nMonitor.ToString(CultureInfo.InvariantCulture), nCamera.ToString(CultureInfo.InvariantCulture), bstrDVRGUID ?? string.Empty);
            File.AppendAllText(LogFile, line + Environment.NewLine);
        }

        public string Search(int nMonitor, string bstrStartTime, string bstrEndTime)
        {
            DateTime start = DateTime.Parse(bstrStartTime);
            DateTime end = DateTime.Parse(bstrEndTime);
            var result = new StringBuilder();
            result.Append("GUID").Append(FIELD_DELIM).Append("Camera").Append(FIELD_DELIM)
                  .Append("StartTime").Append(FIELD_DELIM).Append("EndTime").Append(RECORD_DELIM);

            if (!File.Exists(LogFile))
            {
                return result.ToString();
            }

            // Each entry of the monitor opens a span that the monitor's next entry closes; the last
            // one is still open now.
            var entries = new List<Tuple<DateTime, int, string>>();
            foreach (string line in File.ReadAllLines(LogFile))
            {
                string[] fields = line.Split('\t');
                if (fields.Length == 4 &&
                    int.TryParse(fields[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out int monitor) && monitor == nMonitor &&
                    int.TryParse(fields[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out int camera) &&
                    DateTime.TryParseExact(fields[0], TIME_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime time))
                {
                    entries.Add(Tuple.Create(time, camera, fields[3]));
                }
            }

            for (int i = 0; i < entries.Count; i++)
            {
                DateTime from = entries[i].Item1;
                DateTime to = i + 1 < entries.Count ? entries[i + 1].Item1 : DateTime.Now;
                if (entries[i].Item2 < 0 || to < start || from > end)
                {
                    continue;
                }
                result.Append(entries[i].Item3).Append(FIELD_DELIM)
                      .Append(entries[i].Item2.ToString(CultureInfo.InvariantCulture)).Append(FIELD_DELIM)
                      .Append((from < start ? start : from).ToString(TIME_FORMAT, CultureInfo.InvariantCulture)).Append(FIELD_DELIM)
                      .Append((to > end ? end : to).ToString(TIME_FORMAT, CultureInfo.InvariantCulture)).Append(RECORD_DELIM);
            }
            return result.ToString();
        }
    }
}
