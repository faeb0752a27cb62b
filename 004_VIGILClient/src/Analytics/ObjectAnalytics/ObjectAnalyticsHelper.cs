/*
 * Reads and updates object-analytics data on a server, such as detected objects, exception rules,
 * object events and demographic records. Each helper method builds a fresh CRequest for
 * eObjectAnalyticsCommand, names the action in an "Operation" parameter, sends it with
 * server.SendRequest and then reads the returned Parser as rows: it reads fields from the current
 * row with Field and moves on with MoveNext until IsEOF. Rows are decoded only when the reply's
 * Result is "OK"; otherwise list methods return null and the update methods return false.
 * ExceptionSettings travels both ways, read with FromParser and written with ToRequest, with its
 * lists carried as comma-joined strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using ATLREQUESTLib;
using ATLPARSERLib;

namespace VIGILClient.Analytics.ObjectAnalytics
{
    /// <summary>
    /// One detected object returned by SearchObjects; ChannelName is copied from server.CameraNames
    /// when the row is read, and Confidence comes from the reply's MaxConfidence field.
    /// </summary>
    internal class ObjectAnalyticsInfo
    {
        public long Idx { get; set; }

        public int Channel { get; set; }

        public string ChannelName { get; set; } = "";

        public long VcaId { get; set; }

        public long VcaExtendedId { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// Class and Colors hold the reply strings exactly as received, without splitting or
        /// parsing.
        /// </summary>
        public string Class { get; set; } = "";

        public string Colors { get; set; } = "";

        public double Confidence { get; set; }
    }

    /// <summary>
    /// An exception rule exchanged with the server: GetExceptions builds it with FromParser, and
    /// SetException sends it with ToRequest.
    /// </summary>
    internal class ExceptionSettings
    {
        /// <summary>
        /// FromParser never sets Idx, so rules read from a reply keep 0 here, while ToRequest
        /// always sends it.
        /// </summary>
        public long Idx { get; set; }

        public string Guid { get; set; } = "";

        public string Description { get; set; } = "";

        public List<string> Cameras { get; set; } = new List<string>();

        public List<string> ObjectClasses { get; set; } = new List<string>();

        public List<string> ColorNames { get; set; } = new List<string>();

        public List<string> ColorTypes { get; set; } = new List<string>();

        public bool ColorModeAnd { get; set; }

        /// <summary>
        /// The 0.5 default only applies to instances made with new; FromParser replaces it with the
        /// parsed value, which is 0 when the field is missing or does not parse.
        /// </summary>
        public double MinConfidence { get; set; } = 0.5;

        public int MinDwell { get; set; }

        /// <summary>
        /// StartTime and EndTime stay as strings and pass between the reply and the request
        /// unchanged.
        /// </summary>
        public string StartTime { get; set; } = "";

        public string EndTime { get; set; } = "";

        /// <summary>
        /// Each list is copied into a new List, so adding to or removing from the clone's lists
        /// leaves this instance unchanged; the strings can be shared because they are immutable.
        /// </summary>
        public ExceptionSettings Clone()
        {
            return new ExceptionSettings
            {
                Idx = this.Idx,
                Guid = this.Guid,
                Description = this.Description,
                Cameras = new List<string>(this.Cameras),
                ObjectClasses = new List<string>(this.ObjectClasses),
                ColorNames = new List<string>(this.ColorNames),
                ColorTypes = new List<string>(this.ColorTypes),
                ColorModeAnd = this.ColorModeAnd,
                MinConfidence = this.MinConfidence,
                MinDwell = this.MinDwell,
                StartTime = this.StartTime,
                EndTime = this.EndTime
            };
        }

        /// <summary>
        /// Reads only the parser's current row and does not advance it. Each list field is split on
        /// commas with empty entries removed, so "a,,b" gives [a, b] and an empty field gives an
        /// empty list. Spaces are not trimmed, so "a, b" gives "a" and " b".
        /// </summary>
        public static ExceptionSettings FromParser(Parser pars)
        {
            // When TryParse fails, its out value is the type's default, so a missing or invalid
            // field gives false, 0 or 0.
            bool.TryParse(pars.Field("ColorModeAnd", ""), out bool andMode);
            double.TryParse(pars.Field("MinConfidence", ""), out double minConfidence);
            int.TryParse(pars.Field("MinDwell", ""), out int minDwell);
            return new ExceptionSettings
            {
                Description = pars.Field("Description", ""),
                Guid = pars.Field("Guid", ""),
                Cameras = new List<string>(pars.Field("Cameras", "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)),
                ObjectClasses = new List<string>(pars.Field("ObjectClasses", "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)),
                ColorNames = new List<string>(pars.Field("ColorNames", "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)),
                ColorTypes = new List<string>(pars.Field("ColorTypes", "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)),
                ColorModeAnd = andMode,
                MinConfidence = minConfidence,
                MinDwell = minDwell,
                StartTime = pars.Field("StartTime", ""),
                EndTime = pars.Field("EndTime", "")
            };
        }

        /// <summary>
        /// Adds every field as a request parameter, with each list joined by commas (an empty list
        /// becomes ""). An entry that itself contains a comma comes back as several entries after a
        /// FromParser round trip. The bool and the numbers are formatted with the current culture's
        /// ToString.
        /// </summary>
        public void ToRequest(CRequest req)
        {
            req.AddParam("Idx", Idx.ToString());
            req.AddParam("Guid", Guid);
            req.AddParam("Description", Description);
            req.AddParam("Cameras", string.Join(",", Cameras));
            req.AddParam("ObjectClasses", string.Join(",", ObjectClasses));
            req.AddParam("ColorNames", string.Join(",", ColorNames));
            req.AddParam("ColorTypes", string.Join(",", ColorTypes));
            req.AddParam("ColorModeAnd", ColorModeAnd.ToString());
            req.AddParam("MinConfidence", MinConfidence.ToString());
            req.AddParam("MinDwell", MinDwell.ToString());
            req.AddParam("StartTime", StartTime);
            req.AddParam("EndTime", EndTime);
        }

        /// <summary>
        /// Compares field by field and returns at the first difference; null gives false. Lists are
        /// compared by their comma-joined text, so order matters ([a, b] differs from [b, a]), and
        /// ["a,b"] equals ["a", "b"] because both join to "a,b".
        /// </summary>
        public bool EqualTo(ExceptionSettings e)
        {
            if (null == e)
            {
                return false;
            }
            else if (this.Idx != e.Idx)
            {
                return false;
            }
            else if (this.Guid != e.Guid)
            {
                return false;
            }
            else if (this.Description != e.Description)
            {
                return false;
            }
            else if (string.Join(",", this.Cameras) != string.Join(",", e.Cameras))
            {
                return false;
            }
            else if (string.Join(",", this.ObjectClasses) != string.Join(",", e.ObjectClasses))
            {
                return false;
            }
            else if (string.Join(",", this.ColorNames) != string.Join(",", e.ColorNames))
            {
                return false;
            }
            else if (string.Join(",", this.ColorTypes) != string.Join(",", e.ColorTypes))
            {
                return false;
            }
            else if (this.ColorModeAnd != e.ColorModeAnd)
            {
                return false;
            }
            else if (this.MinConfidence.ToString() != e.MinConfidence.ToString())
            {
                return false;
            }
            else if (this.MinDwell != e.MinDwell)
            {
                return false;
            }
            else if (this.StartTime != e.StartTime)
            {
                return false;
            }
            else if (this.EndTime != e.EndTime)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }

    /// <summary>
    /// One event row read by GetEvents; unlike ExceptionSettings, ColorNames stays a single unsplit
    /// string.
    /// </summary>
    internal class ObjectEvent
    {
        public long Idx { get; set; }

        public string Description { get; set; } = "";

        public string Guid { get; set; } = "";

        public int Camera { get; set; }

        public string ObjectClass { get; set; } = "";

        public string ColorNames { get; set; } = "";

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public long VcaId { get; set; }

        public long VcaExtendedId { get; set; }

        public bool Acknowleged { get; set; }

        /// <summary>
        /// Reads the parser's current row without advancing it. Fields that are missing or do not
        /// parse become 0, DateTime.MinValue or false. DateTime.TryParse here uses the current
        /// culture's date formats.
        /// </summary>
        public static ObjectEvent FromParser(Parser pars)
        {
            long.TryParse(pars.Field("Idx", ""), out long idx);
            int.TryParse(pars.Field("Camera", ""), out int camId);
            DateTime.TryParse(pars.Field("StartTime", ""), out DateTime startTime);
            DateTime.TryParse(pars.Field("EndTime", ""), out DateTime endTime);
            long.TryParse(pars.Field("VcaId", ""), out long vcaId);
            long.TryParse(pars.Field("VcaExtendedId", ""), out long vcaExtendedId);
            bool.TryParse(pars.Field("Acknowleged", ""), out bool ackn);
            return new ObjectEvent
            {
                Idx = idx,
                Description = pars.Field("Description", ""),
                Guid = pars.Field("Guid", ""),
                Camera = camId,
                ObjectClass = pars.Field("ObjectClass", ""),
                StartTime = startTime,
                EndTime = endTime,
                VcaId = vcaId,
                VcaExtendedId = vcaExtendedId,
                Acknowleged = ackn,
                ColorNames = pars.Field("ColorNames", "")
            };
        }
    }

    /// <summary>
    /// One demographic record read by GetDemographics, with ChannelName taken from
    /// server.CameraNames.
    /// </summary>
    internal class DemographicInfo
    {
        public long Idx { get; set; }

        public int Channel { get; set; }

        public string ChannelName { get; set; } = "";

        public long VcaExtendedId { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public string Gender { get; set; } = "";

        public int Age { get; set; }
    }

    /// <summary>
    /// Every method sends exactly one request and returns after reading the reply; no state is kept
    /// between calls.
    /// </summary>
    internal static class ObjectAnalyticsHelper
    {
        /// <summary>
        /// Searches detected objects on the server and returns them ordered by start time. The
        /// result is null if the reply Result is not OK. minConfidence is sent with a decimal
        /// point whatever the culture.
        /// </summary>
        internal static List<ObjectAnalyticsInfo> SearchObjects(CServer server, DateTime startTime, DateTime endTime, string vcaId, int channel, string objectClass, string colorName, string colorType, float minConfidence, int minDwell, out bool overflow)
        {
            // Set first so that it stays false on every path where the reply is not OK.
            overflow = false;

            CRequest req = new CRequest() { ServerCommand = eCommand.eObjectAnalyticsCommand };
            req.AddParam("Operation", "Search");
            req.AddParam("StartTime", CGlobals.FormatDateTime(startTime, true));
            req.AddParam("EndTime", CGlobals.FormatDateTime(endTime, true));
            req.AddParam("VCAID", vcaId);
            req.AddParam("Channel", channel.ToString());
            req.AddParam("Class", objectClass);
            req.AddParam("ColorName", colorName);
            req.AddParam("ColorType", colorType);
            req.AddParam("MinConfidence", minConfidence.ToString(System.Globalization.CultureInfo.InvariantCulture));
            req.AddParam("MinDwell", minDwell.ToString());
            Parser pars = server.SendRequest(req, false, 0, true);

            List<ObjectAnalyticsInfo> results = null;

            if (pars.Field("Result", "") == "OK")
            {
                results = new List<ObjectAnalyticsInfo>();
                int resultsCount = 0;
                // The cap counts only rows that are kept; rows skipped for an unknown camera do
                // not count toward it.
                int maxResults = 10000;
                while (!pars.IsEOF() && resultsCount < maxResults)
                {
                    // A row is kept only when Channel parses as an int and server.CameraNames has
                    // a non-empty name for that channel; other rows are skipped but still passed
                    // over by MoveNext below.
                    if (int.TryParse(pars.Field("Channel", ""), out int camId) && server.CameraNames.ContainsKey(camId) && !string.IsNullOrEmpty(server.CameraNames[camId]))
                    {
                        // Other numeric and date fields fall back to 0 or DateTime.MinValue when
                        // they do not parse, and the row is still kept.
                        long.TryParse(pars.Field("Idx", ""), out long idx);
                        long.TryParse(pars.Field("VcaId", ""), out long vcaId2);
                        long.TryParse(pars.Field("VcaExtendedId", ""), out long vcaExtendedId);
                        DateTime.TryParse(pars.Field("StartTime", ""), out DateTime startTime2);
                        DateTime.TryParse(pars.Field("EndTime", ""), out DateTime endTime2);
                        double.TryParse(pars.Field("MaxConfidence", ""), out double confidence);

                        results.Add(new ObjectAnalyticsInfo
                        {
                            Idx = idx,
                            Channel = camId,
                            ChannelName = server.CameraNames[camId],
                            VcaId = vcaId2,
                            VcaExtendedId = vcaExtendedId,
                            StartTime = startTime2,
                            EndTime = endTime2,
                            Confidence = confidence,
                            Class = pars.Field("Class", ""),
                            Colors = pars.Field("Colors", "")
                        });

                        resultsCount += 1;
                    }
                    // Advancing outside the if keeps the loop moving past skipped rows; without
                    // it, an unknown-camera row would repeat forever.
                    pars.MoveNext();
                }

                // List.Sort is not stable, so hits with the same StartTime may not keep the order
                // in which the server sent them.
                results.Sort(delegate (ObjectAnalyticsInfo a, ObjectAnalyticsInfo b)
                {
                    return a.StartTime.CompareTo(b.StartTime);
                });

                // True only when the cap was reached and rows remain. For example, exactly 10000
                // kept rows followed by the end of the reply gives false, while a 10001st row
                // gives true even if that row would have been skipped.
                overflow = (resultsCount == maxResults) && !pars.IsEOF();
            }

            return results;
        }

        /// <summary>
        /// Differs from GetAvailableSearchFilters only in the Operation name sent to the server.
        /// </summary>
        internal static void GetSupportedSearchFilters(CServer server, out List<string> classes, out List<string> colors, out List<string> colorTypes, out List<string> genders)
        {
            GetSearchFilters(server, "GetSupportedSearchFilters", out classes, out colors, out colorTypes, out genders);
        }

        internal static void GetAvailableSearchFilters(CServer server, out List<string> classes, out List<string> colors, out List<string> colorTypes, out List<string> genders)
        {
            GetSearchFilters(server, "GetAvailableSearchFilters", out classes, out colors, out colorTypes, out genders);
        }

        /// <summary>
        /// The four lists are created before the request, so callers always get non-null lists,
        /// which are empty when the reply is not OK. Any row may carry any mix of the four fields;
        /// empty values are ignored and duplicates are kept.
        /// </summary>
        private static void GetSearchFilters(CServer server, string operation, out List<string> classes, out List<string> colors, out List<string> colorTypes, out List<string> genders)
        {
            classes = new List<string>();
            colors = new List<string>();
            colorTypes = new List<string>();
            genders = new List<string>();

            CRequest req = new CRequest() { ServerCommand = ATLREQUESTLib.eCommand.eObjectAnalyticsCommand };
            req.AddParam("Operation", operation);
            Parser pars = server.SendRequest(req, false, 0, true);
            if (pars.Field("Result", "") == "OK")
            {
                while (!pars.IsEOF())
                {
                    string objectClass = pars.Field("Class", "");
                    if (!string.IsNullOrEmpty(objectClass))
                    {
                        classes.Add(objectClass);
                    }

                    string colorName = pars.Field("ColorName", "");
                    if (!string.IsNullOrEmpty(colorName))
                    {
                        colors.Add(colorName);
                    }

                    string colorType = pars.Field("ColorType", "");
                    if (!string.IsNullOrEmpty(colorType))
                    {
                        colorTypes.Add(colorType);
                    }

                    string gender = pars.Field("Gender", "");
                    if (!string.IsNullOrEmpty(gender))
                    {
                        genders.Add(gender);
                    }

                    pars.MoveNext();
                }
            }

            // Each list is sorted with the default string comparer, which is culture-sensitive,
            // whatever order the server used.
            classes.Sort();
            colors.Sort();
            colorTypes.Sort();
            genders.Sort();
        }

        /// <summary>
        /// Returns null when the reply is not OK; otherwise the list holds one rule per row that
        /// has a Guid.
        /// </summary>
        internal static List<ExceptionSettings> GetExceptions(CServer server)
        {
            CRequest req = new CRequest() { ServerCommand = eCommand.eObjectAnalyticsCommand };
            req.AddParam("Operation", "GetExceptions");
            Parser pars = server.SendRequest(req, false, 0, true);
            List<ExceptionSettings> exceptions = null;
            if (pars.Field("Result", "") == "OK")
            {
                exceptions = new List<ExceptionSettings>();
                while (!pars.IsEOF())
                {
                    // Rows without a Guid are skipped, so every returned rule has a non-empty
                    // Guid.
                    if (!string.IsNullOrEmpty(pars.Field("Guid", "")))
                    {
                        exceptions.Add(ExceptionSettings.FromParser(pars));
                    }
                    pars.MoveNext();
                }
                // Sorted by Description using string.CompareTo, which is culture-sensitive; rules
                // with equal descriptions have no fixed order.
                exceptions.Sort(delegate (ExceptionSettings a, ExceptionSettings b)
                {
                    return a.Description.CompareTo(b.Description);
                });
            }
            return exceptions;
        }

        /// <summary>
        /// Operation goes in before the rule's fields, which ToRequest appends to the same request;
        /// the result is true only when the reply's Result is "OK".
        /// </summary>
        internal static bool SetException(CServer server, ExceptionSettings exception)
        {
            CRequest req = new CRequest() { ServerCommand = eCommand.eObjectAnalyticsCommand };
            req.AddParam("Operation", "SetException");
            exception.ToRequest(req);
            Parser pars = server.SendRequest(req, false, 0, true);
            return pars.Field("Result", "") == "OK";
        }

        /// <summary>
        /// Each guid is added as its own "Guid" parameter under the same name. An empty list still
        /// sends the request, with no Guid parameters.
        /// </summary>
        internal static bool DeleteExceptions(CServer server, List<string> guids)
        {
            CRequest req = new CRequest() { ServerCommand = eCommand.eObjectAnalyticsCommand };
            req.AddParam("Operation", "DeleteExceptions");
            foreach (string guid in guids)
            {
                req.AddParam("Guid", guid);
            }
            Parser pars = server.SendRequest(req, false, 0, true);
            return pars.Field("Result", "") == "OK";
        }

        /// <summary>
        /// Result is not checked here: the count is 0 whenever Count is missing or is not an
        /// integer, including on a failed reply.
        /// </summary>
        internal static int GetEventCount(CServer server)
        {
            CRequest req = new CRequest() { ServerCommand = eCommand.eObjectAnalyticsCommand };
            req.AddParam("Operation", "GetEventCount");
            Parser pars = server.SendRequest(req, false, 0, true);
            int.TryParse(pars.Field("Count", ""), out int count);
            return count;
        }

        /// <summary>
        /// Limit and offset are sent unchecked for paging. Rows whose Idx does not parse as a long
        /// are skipped, and the rest are returned in reply order without sorting. The result is
        /// null when Result is not OK.
        /// </summary>
        internal static List<ObjectEvent> GetEvents(CServer server, int limit, int offset)
        {
            List<ObjectEvent> results = null;

            CRequest req = new CRequest() { ServerCommand = eCommand.eObjectAnalyticsCommand };
            req.AddParam("Operation", "GetEvents");
            req.AddParam("Limit", limit.ToString());
            req.AddParam("Offset", offset.ToString());
            Parser pars = server.SendRequest(req, false, 0, true);

            if (pars.Field("Result", "") == "OK")
            {
                results = new List<ObjectEvent>();
                while (!pars.IsEOF())
                {
                    if (long.TryParse(pars.Field("Idx", ""), out long idx))
                    {
                        results.Add(ObjectEvent.FromParser(pars));
                    }
                    pars.MoveNext();
                }
            }

            return results;
        }

        /// <summary>
        /// Each index becomes a separate "Idx" parameter; the result is true only when Result is
        /// "OK".
        /// </summary>
        internal static bool AcknowlegeEvents(CServer server, List<long> indexes)
        {
            CRequest req = new CRequest() { ServerCommand = eCommand.eObjectAnalyticsCommand };
            req.AddParam("Operation", "AcknowlegeEvents");
            foreach (long idx in indexes)
            {
                req.AddParam("Idx", idx.ToString());
            }
            Parser pars = server.SendRequest(req, false, 0, true);
            return pars.Field("Result", "") == "OK";
        }

        /// <summary>
        /// Built the same way as AcknowlegeEvents, with only the Operation name differing.
        /// </summary>
        internal static bool DeleteEvents(CServer server, List<long> indexes)
        {
            CRequest req = new CRequest() { ServerCommand = eCommand.eObjectAnalyticsCommand };
            req.AddParam("Operation", "DeleteEvents");
            foreach (long idx in indexes)
            {
                req.AddParam("Idx", idx.ToString());
            }
            Parser pars = server.SendRequest(req, false, 0, true);
            return pars.Field("Result", "") == "OK";
        }

        /// <summary>
        /// The defaults channel -1 and gender "" are sent as they are. Rows are filtered by camera
        /// name as in SearchObjects, but there is no row cap and no overflow flag, and the result
        /// is null when Result is not OK.
        /// </summary>
        internal static List<DemographicInfo> GetDemographics(CServer server, DateTime startTime, DateTime endTime, int channel = -1, string gender = "")
        {
            CRequest req = new CRequest() { ServerCommand = eCommand.eObjectAnalyticsCommand };
            req.AddParam("Operation", "GetDemographics");
            req.AddParam("StartTime", CGlobals.FormatDateTime(startTime, true));
            req.AddParam("EndTime", CGlobals.FormatDateTime(endTime, true));
            req.AddParam("Channel", channel.ToString());
            req.AddParam("Gender", gender);
            Parser pars = server.SendRequest(req, false, 0, true);

            List<DemographicInfo> results = null;

            if (pars.Field("Result", "") == "OK")
            {
                results = new List<DemographicInfo>();
                while (!pars.IsEOF())
                {
                    // Rows with an unparsable Channel or a channel without a non-empty camera name
                    // are dropped; Age falls back to 0 when it does not parse.
                    if (int.TryParse(pars.Field("Channel", ""), out int camId) && server.CameraNames.ContainsKey(camId) && !string.IsNullOrEmpty(server.CameraNames[camId]))
                    {
                        long.TryParse(pars.Field("Idx", ""), out long idx);
                        long.TryParse(pars.Field("VcaExtendedId", ""), out long vcaExtendedId);
                        DateTime.TryParse(pars.Field("StartTime", ""), out DateTime startTime2);
                        DateTime.TryParse(pars.Field("EndTime", ""), out DateTime endTime2);
                        int.TryParse(pars.Field("Age", ""), out int age);

                        results.Add(new DemographicInfo
                        {
                            Idx = idx,
                            Channel = camId,
                            ChannelName = server.CameraNames[camId],
                            VcaExtendedId = vcaExtendedId,
                            StartTime = startTime2,
                            EndTime = endTime2,
                            Gender = pars.Field("Gender", ""),
                            Age = age
                        });
                    }
                    pars.MoveNext();
                }

                // Ordered by StartTime with an unstable sort, so records that start at the same
                // time may appear in any order.
                results.Sort(delegate (DemographicInfo a, DemographicInfo b)
                {
                    return a.StartTime.CompareTo(b.StartTime);
                });
            }

            return results;
        }
    }
}
