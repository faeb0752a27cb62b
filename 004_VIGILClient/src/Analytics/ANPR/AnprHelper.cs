/*
 * Talks to a server's ANPR service. Each public method builds a CRequest with ServerCommand
 * eANPRCommand and an "Operation" parameter and sends it with server.SendRequest. It then checks
 * the reply's "Result" field for "OK" and reads rows through Parser.Field, IsEOF and MoveNext,
 * turning them into AnprEventParameters, AnprEvent objects or filter lists. GetPlateImage reuses
 * Search with raw data requested and decodes the plate image from it. ShowBusy and HideBusy wrap
 * most requests and share one static counter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ATLPARSERLib;
using ATLREQUESTLib;
using Newtonsoft.Json;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using LocalServices = VIGILClient.LocalServices;
using Program = VIGILClient.Program;

namespace VIGILClient.Analytics.ANPR
{
    public static class AnprHelper
    {
        public static List<AnprEventParameters> GetEventParameters(CServer server, Form parentForm = null)
        {
            // Stays null unless the server answers OK, so callers can tell a failed request from
            // an empty rule list.
            List<AnprEventParameters> parameters = null;

            ShowBusy(parentForm);

            CRequest request = new()
            {
                ServerCommand = eCommand.eANPRCommand
            };
            request.AddParam("Operation", "GetEventParameters");
            Parser parser = server.SendRequest(request, false);
            if (parser.Field("Result", "") == "OK")
            {
                parameters = [];
                while (!parser.IsEOF())
                {
                    // Reading stops at the first row whose Camera field is not an integer; later
                    // rows are ignored.
                    if (!int.TryParse(parser.Field("Camera", ""), out int camera))
                    {
                        break;
                    }
                    // Unparseable values fall back to 0 for the rule id and 0.0 for the
                    // confidence, which is read with the invariant culture.
                    int.TryParse(parser.Field("VigilRuleID", ""), out int vigilRuleId);
                    double.TryParse(parser.Field("MinConfidence", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out double minConfidence);
                    // Plates are split on commas with empty entries dropped, so "AB1,,CD2" gives
                    // two plates.
                    parameters.Add(new AnprEventParameters
                    {
                        Camera = camera,
                        VigilRuleID = vigilRuleId,
                        RuleName = parser.Field("RuleName", ""),
                        Plates = parser.Field("Plates", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList(),
                        MinConfidence = minConfidence
                    });
                    parser.MoveNext();
                }
            }

            HideBusy();
            return parameters;
        }

        public static bool SetEventParameters(CServer server, List<AnprEventParameters> settings, Form parentForm = null)
        {
            ShowBusy(parentForm);

            CRequest request = new()
            {
                ServerCommand = eCommand.eANPRCommand
            };
            request.AddParam("Operation", "SetEventParameters");
            // Each setting adds its own Camera, VigilRuleID, Plates and MinConfidence parameters,
            // so the server receives one group of repeated names per setting. RuleName is not
            // sent, and an empty list sends only the operation.
            foreach (var parm in settings)
            {
                request.AddParam("Camera", parm.Camera.ToString());
                request.AddParam("VigilRuleID", parm.VigilRuleID.ToString());
                request.AddParam("Plates", string.Join(",", parm.Plates));
                // The number is formatted with the invariant culture, so the decimal separator
                // does not depend on the locale.
                request.AddParam("MinConfidence", parm.MinConfidence.ToString(CultureInfo.InvariantCulture));
            }
            Parser parser = server.SendRequest(request, false);

            HideBusy();
            // True only when the reply's Result field is "OK".
            return parser.Field("Result", "") == "OK";
        }

        public static List<AnprEvent> Search(out bool overflow, CServer server, long idx = -1, DateTime? startTime = null, DateTime? endTime = null, int camera = -1, string plate = "", string country = "", string state = "", string @class = "", string color = "", string make = "", string model = "", double minConfidence = 0.0, string alarmRuleName = "", bool withRawData = false, bool withAlarm = false, Form parentForm = null, bool showPrompts = true)
        {
            overflow = false;
            // With showPrompts false no busy animation is shown, and the flag is also passed on to
            // SendRequest.
            if (showPrompts)
            {
                ShowBusy(parentForm);
            }
            CRequest request = new()
            {
                ServerCommand = eCommand.eANPRCommand
            };
            request.AddParam("Operation", "Search");
            request.AddParam("Idx", idx.ToString());
            request.AddParam("StartTime", CGlobals.FormatDateTime(startTime));
            request.AddParam("EndTime", CGlobals.FormatDateTime(endTime));
            // The camera number is sent under the name "Channel", with the default -1 sent as it
            // is.
            request.AddParam("Channel", camera.ToString());
            request.AddParam("Plate", plate);
            request.AddParam("Country", country);
            request.AddParam("State", state);
            request.AddParam("Class", @class);
            request.AddParam("Color", color);
            request.AddParam("Make", make);
            request.AddParam("Model", model);
            request.AddParam("MinConfidence", minConfidence.ToString(CultureInfo.InvariantCulture));
            request.AddParam("AlarmRuleName", alarmRuleName);
            request.AddParam("WithRawData", withRawData.ToString());
            request.AddParam("WithAlarm", withAlarm.ToString());
            Parser parser = server.SendRequest(request, false, 0, showPrompts);

            // Counts only the rows kept below, so the 10000 limit applies to accepted events, not
            // to rows read.
            int iIdx = 0;
            // Stays null when the reply is not OK.
            List<AnprEvent> events = null;
            if (parser.Field("Result", "") == "OK" && !overflow)
            {
                events = [];
                while (!parser.IsEOF() && iIdx < 10000)
                {
                    if (DateTime.TryParse(parser.Field("ServerTime", ""), out DateTime timestamp))
                    {
                        int.TryParse(parser.Field("Channel", ""), out int channel);
                        // Rows whose time does not parse, or whose channel has no non-empty name
                        // in server.CameraNames, are skipped and not counted.
                        if (server.CameraNames.ContainsKey(channel) && !string.IsNullOrEmpty(server.CameraNames[channel]))
                        {
                            iIdx++;
                            double.TryParse(parser.Field("Confidence", ""), NumberStyles.Float, CultureInfo.InvariantCulture, out double confidence);
                            // The idx parameter is reused as the target for each row's index; a
                            // row whose Idx does not parse gets 0.
                            long.TryParse(parser.Field("Idx", ""), out idx);
                            events.Add(new AnprEvent
                            {
                                Idx = idx,
                                Timestamp = timestamp,
                                Channel = channel,
                                ChannelName = server.CameraNames[channel],
                                Plate = parser.Field("Plate", ""),
                                Country = parser.Field("Country", ""),
                                State = parser.Field("State", ""),
                                Class = parser.Field("Class", ""),
                                Color = parser.Field("Color", ""),
                                Make = parser.Field("Make", ""),
                                Model = parser.Field("Model", ""),
                                Confidence = confidence,
                                RawData = parser.Field("RawData", ""),
                                AlarmRuleName = parser.Field("AlarmRuleName", "")
                            });
                        }
                    }
                    parser.MoveNext();
                }
                // True only when the limit was reached with rows still unread; 10000 kept rows
                // that end exactly at the end of the reply leave it false.
                overflow = iIdx == 10000 && !parser.IsEOF();
            }

            if (showPrompts)
            {
                HideBusy();
            }
            return events;
        }

        /// <summary>
        /// Shape of the JSON in AnprEvent.RawData; only the base64 plate image is read from it.
        /// </summary>
        private class AnprRawData
        {
            public string plateimage { get; set; } = "";
        }

        public static void GetSearchFilters(CServer server,
            out List<string> countries,
            out List<string> states,
            out List<string> classes,
            out List<string> colors,
            out List<string> makes,
            out List<string> models,
            out List<string> alarmRuleNames)
        {
            // The lists are created before sending, so callers always get non-null lists, empty
            // when the request fails.
            countries = [];
            states = [];
            classes = [];
            colors = [];
            makes = [];
            models = [];
            alarmRuleNames = [];
            // This request shows no busy animation.
            CRequest request = new()
            {
                ServerCommand = eCommand.eANPRCommand
            };
            request.AddParam("Operation", "GetSearchFilters");
            Parser parser = server.SendRequest(request, false);
            if (parser.Field("Result", "") == "OK")
            {
                // One reply row can add a value to several lists at once. Empty values are skipped
                // and duplicates across rows are kept.
                while (!parser.IsEOF())
                {
                    string country = parser.Field("Country", "");
                    string state = parser.Field("State", "");
                    string @class = parser.Field("Class", "");
                    string color = parser.Field("Color", "");
                    string make = parser.Field("Make", "");
                    string model = parser.Field("Model", "");
                    string alarmRuleName = parser.Field("AlarmRuleName", "");
                    if (!string.IsNullOrEmpty(country))
                    {
                        countries.Add(country);
                    }
                    if (!string.IsNullOrEmpty(state))
                    {
                        states.Add(state);
                    }
                    if (!string.IsNullOrEmpty(@class))
                    {
                        classes.Add(@class);
                    }
                    if (!string.IsNullOrEmpty(color))
                    {
                        colors.Add(color);
                    }
                    if (!string.IsNullOrEmpty(make))
                    {
                        makes.Add(make);
                    }
                    if (!string.IsNullOrEmpty(model))
                    {
                        models.Add(model);
                    }
                    if (!string.IsNullOrEmpty(alarmRuleName))
                    {
                        alarmRuleNames.Add(alarmRuleName);
                    }
                    parser.MoveNext();
                }
            }
            // Each list is sorted with the default string comparer.
            countries.Sort();
            states.Sort();
            classes.Sort();
            colors.Sort();
            makes.Sort();
            models.Sort();
            alarmRuleNames.Sort();
        }

        public static Image GetPlateImage(CServer server, long idx = 0, DateTime? startTime = null, DateTime? endTime = null, int camera = -1, string plate = "", string country = "", string state = "")
        {
            // Missing start and end times become DateTime.MinValue and MaxValue, and the remaining
            // filters are empty with minimum confidence 0. Raw data is requested so the image can
            // be read.
            var events = Search(out _, server, idx, startTime ?? DateTime.MinValue, endTime ?? DateTime.MaxValue, camera, plate, country, state, "", "", "", "", 0.0, "", withRawData: true, showPrompts: true);
            // Only the first returned event is used; no events or a failed search gives null.
            var e = events?.Count > 0 ? events[0] : null;
            if (e is not null)
            {
                try
                {
                    // Any failure while parsing the JSON, decoding the base64 or loading the image
                    // is swallowed and gives null.
                    var jsonObj = JsonConvert.DeserializeObject<AnprRawData>(e.RawData);
                    // The stream is left open because Image.FromStream needs its stream for as
                    // long as the image is used.
                    var ms = new MemoryStream(Convert.FromBase64String(jsonObj.plateimage));
                    return Image.FromStream(ms);
                }
                catch { }
            }
            return null;
        }

        /// <summary>
        /// Only ShowBusy raises this, and only when it actually shows the animation, so it stays 0
        /// or 1.
        /// </summary>
        private static int busyAnimationSpin;

        private static void ShowBusy(Form parentForm = null)
        {
            // Does nothing if the animation is already visible or already counted. The owner is
            // the given form, or Program.MainForm when none is given.
            if (busyAnimationSpin == 0 && !LocalServices.BusyAnimation.Visible)
            {
                busyAnimationSpin++;
                LocalServices.BusyAnimation.Show((parentForm == null) ? Program.MainForm : parentForm);
            }
        }

        private static void HideBusy()
        {
            // Hides only after a ShowBusy from this class showed the animation. An animation that
            // was already visible at ShowBusy stays up.
            if (busyAnimationSpin > 0)
            {
                busyAnimationSpin--;
                LocalServices.BusyAnimation.Hide();
            }
        }
    }
}
