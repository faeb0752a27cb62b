/*
 * Carries the recorder's rule exceptions and rule events to and from the client. Every operation
 * goes through Send, which builds one request with the same server command and an Operation name,
 * then adds that method's own parameters. RuleExceptionSettings and RuleEvent turn parser rows
 * into objects, and RuleExceptionSettings also writes itself back into a request, with list fields
 * sent as comma-joined strings. Reads return null when the answer's Result is not OK, and writes
 * report success as a bool.
 */
using System;
using System.Collections.Generic;
using ATLPARSERLib;
using ATLREQUESTLib;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Analytics.Rules
{
    /// <summary>
    /// An exception raised when an analytics rule fires: on the cameras listed (none means any),
    /// for the rules named (none means any), and only between StartTime and EndTime when both are
    /// set ("HH:mm:ss", empty means always).
    /// </summary>
    internal class RuleExceptionSettings
    {
        /// <summary>
        /// 0 when the recorder sends no Idx or one that does not parse.
        /// </summary>
        public long Idx { get; set; }

        /// <summary>
        /// GetExceptions skips any row without a Guid, and DeleteExceptions identifies exceptions
        /// by this value.
        /// </summary>
        public string Guid { get; set; } = "";

        public string Description { get; set; } = "";

        /// <summary>
        /// Travels as one comma-joined string, so an entry that contains a comma comes back as two
        /// entries.
        /// </summary>
        public List<string> Cameras { get; set; } = new List<string>();

        public List<string> RuleNames { get; set; } = new List<string>();

        public string StartTime { get; set; } = "";

        public string EndTime { get; set; } = "";

        public static RuleExceptionSettings FromParser(Parser pars)
        {
            long.TryParse(pars.Field("Idx", ""), out long idx);
            // RemoveEmptyEntries turns "" into an empty list, which means any, and turns "1,,2"
            // into ["1", "2"].
            return new RuleExceptionSettings
            {
                Idx = idx,
                Guid = pars.Field("Guid", ""),
                Description = pars.Field("Description", ""),
                Cameras = new List<string>(pars.Field("Cameras", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)),
                RuleNames = new List<string>(pars.Field("RuleNames", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)),
                StartTime = pars.Field("StartTime", ""),
                EndTime = pars.Field("EndTime", "")
            };
        }

        /// <summary>
        /// Sends all seven fields, even empty ones. An empty list joins to "", which FromParser
        /// reads back as an empty list, so the round trip keeps the "any" meaning.
        /// </summary>
        public void ToRequest(CRequest req)
        {
            req.AddParam("Idx", Idx.ToString());
            req.AddParam("Guid", Guid);
            req.AddParam("Description", Description);
            req.AddParam("Cameras", string.Join(",", Cameras));
            req.AddParam("RuleNames", string.Join(",", RuleNames));
            req.AddParam("StartTime", StartTime);
            req.AddParam("EndTime", EndTime);
        }
    }

    /// <summary>
    /// One occurrence of a rule exception.
    /// </summary>
    internal class RuleEvent
    {
        public long Idx { get; set; }

        public string Description { get; set; } = "";

        public string Guid { get; set; } = "";

        public int Camera { get; set; }

        public string RuleType { get; set; } = "";

        public string RuleName { get; set; } = "";

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public bool Acknowleged { get; set; }

        public static RuleEvent FromParser(Parser pars)
        {
            // A failed parse leaves the default value: 0 for the numbers and DateTime.MinValue for
            // the times. DateTime.TryParse uses the current culture.
            long.TryParse(pars.Field("Idx", ""), out long idx);
            int.TryParse(pars.Field("Camera", ""), out int camera);
            DateTime.TryParse(pars.Field("StartTime", ""), out DateTime startTime);
            DateTime.TryParse(pars.Field("EndTime", ""), out DateTime endTime);
            // bool.TryParse accepts only "true" or "false" in any case; "1" gives false.
            bool.TryParse(pars.Field("Acknowleged", ""), out bool ackn);
            return new RuleEvent
            {
                Idx = idx,
                Description = pars.Field("Description", ""),
                Guid = pars.Field("Guid", ""),
                Camera = camera,
                RuleType = pars.Field("RuleType", ""),
                RuleName = pars.Field("RuleName", ""),
                StartTime = startTime,
                EndTime = endTime,
                Acknowleged = ackn
            };
        }
    }

    /// <summary>
    /// The recorder's rule exceptions and their events, over the object analytics command as the
    /// object exceptions are; the Operation picks what the recorder does.
    /// </summary>
    internal static class RuleExceptionsHelper
    {
        /// <summary>
        /// Operation is added before any other parameter, and a null addParams sends Operation
        /// alone. Callers treat a null answer the same as a failed Result.
        /// </summary>
        private static Parser Send(CServer server, string operation, Action<CRequest> addParams = null)
        {
            CRequest req = new CRequest() { ServerCommand = eCommand.eObjectAnalyticsCommand };
            req.AddParam("Operation", operation);
            addParams?.Invoke(req);
            return server.SendRequest(req, false, 0, true);
        }

        /// <summary>
        /// The exceptions ordered by description; null when the recorder does not answer OK.
        /// </summary>
        internal static List<RuleExceptionSettings> GetExceptions(CServer server)
        {
            Parser pars = Send(server, "GetRuleExceptions");
            // Either a null parser or a Result other than "OK" gives null.
            if (pars?.Field("Result", "") != "OK")
            {
                return null;
            }

            List<RuleExceptionSettings> exceptions = new List<RuleExceptionSettings>();
            // Walks every row of the answer and keeps only the rows that carry a Guid.
            while (!pars.IsEOF())
            {
                if (!string.IsNullOrEmpty(pars.Field("Guid", "")))
                {
                    exceptions.Add(RuleExceptionSettings.FromParser(pars));
                }
                pars.MoveNext();
            }
            // string.CompareTo compares with the current culture.
            exceptions.Sort((a, b) => a.Description.CompareTo(b.Description));
            return exceptions;
        }

        internal static bool SetException(CServer server, RuleExceptionSettings exception)
        {
            return Send(server, "SetRuleException", exception.ToRequest)?.Field("Result", "") == "OK";
        }

        internal static bool DeleteExceptions(CServer server, List<string> guids)
        {
            // Each Guid is added as its own repeated "Guid" parameter; an empty list sends none.
            return Send(server, "DeleteRuleExceptions", req => guids.ForEach(guid => req.AddParam("Guid", guid)))?.Field("Result", "") == "OK";
        }

        /// <summary>
        /// 0 when the count is missing or the request failed.
        /// </summary>
        internal static int GetEventCount(CServer server)
        {
            // A null answer gives a null field, so TryParse fails and count stays 0.
            int.TryParse(Send(server, "GetRuleEventCount")?.Field("Count", ""), out int count);
            return count;
        }

        /// <summary>
        /// One page of events, in the recorder's order; null when it does not answer OK.
        /// </summary>
        internal static List<RuleEvent> GetEvents(CServer server, int limit, int offset)
        {
            // Limit is the page size and Offset the number of events skipped; for example, Limit
            // 50 with Offset 100 asks for events 101 to 150.
            Parser pars = Send(server, "GetRuleEvents", req =>
            {
                req.AddParam("Limit", limit.ToString());
                req.AddParam("Offset", offset.ToString());
            });
            if (pars?.Field("Result", "") != "OK")
            {
                return null;
            }

            List<RuleEvent> results = new List<RuleEvent>();
            while (!pars.IsEOF())
            {
                // Only rows whose Idx parses as a number become events.
                if (long.TryParse(pars.Field("Idx", ""), out _))
                {
                    results.Add(RuleEvent.FromParser(pars));
                }
                pars.MoveNext();
            }
            return results;
        }

        internal static bool AcknowlegeEvents(CServer server, List<long> indexes)
        {
            // Each index is added as its own repeated "Idx" parameter.
            return Send(server, "AcknowlegeRuleEvents", req => indexes.ForEach(idx => req.AddParam("Idx", idx.ToString())))?.Field("Result", "") == "OK";
        }

        internal static bool DeleteEvents(CServer server, List<long> indexes)
        {
            // Uses the same repeated "Idx" form as AcknowlegeEvents, under a different Operation.
            return Send(server, "DeleteRuleEvents", req => indexes.ForEach(idx => req.AddParam("Idx", idx.ToString())))?.Field("Result", "") == "OK";
        }
    }
}
