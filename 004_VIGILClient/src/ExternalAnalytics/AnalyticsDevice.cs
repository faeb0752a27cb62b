/*
 * Holds the settings of one external analytics device and its named rules, and moves them to and
 * from the key/value request format. ToRequest writes each field as a text parameter and packs the
 * rules into one Base64 field. FromParser reads the same names back and unpacks that field, so the
 * two must keep matching names. Pruning rules takes three calls in order: ClearRuleMatch, then
 * MarkRuleMatch for each rule to keep, then DeleteRulesNotMatch.
 */
using System;
using System.Collections.Generic;
using System.Text;

using ATLPARSERLib;

using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;

using Vigil.Utils;

namespace VIGILClient.ExternalAnalytics
{
    class AnalyticsDevice
    {
        /// <summary>
        /// Each new instance gets a fresh GUID string; FromParser overwrites it and Clone copies
        /// it, so a clone keeps its source's identity.
        /// </summary>
        public string Key = Guid.NewGuid().ToString();
        public int DeviceType = 0;
        public int VigilCameraNumber = -1;
        public int HTTPPort = 80;
        public int HTTPSPort = 443;
        public bool UseHTTPS = false;
        public string Username = "";
        public string Password = "";
        public bool Enabled = true;
        public int VigilFrameDelay = 1;
        public bool CollectCounters = true;
        public bool CollectStatistics = false;
        public bool CollectedDataIsPrivate = false;
        public bool DisplayCountersInVigil = true;
        public string DataURL = "";
        /// <summary>
        /// FromParser and Clone key this by RuleMap.Name. SortedDictionary enumerates values in key
        /// order, which keeps ToRequest output stable for Equals.
        /// </summary>
        public SortedDictionary<string, RuleMap> Rules = new SortedDictionary<string, RuleMap>();
        /// <summary>
        /// Scratch dictionary for DeleteRulesNotMatch; after that call it refers to the same object
        /// as Rules.
        /// </summary>
        public SortedDictionary<string, RuleMap> TempRules = new SortedDictionary<string, RuleMap>();

        public void ClearRuleMatch()
        {
            foreach (RuleMap rule in Rules.Values)
            {
                rule.MatchNewSettings = false;
            }
        }

        /// <summary>
        /// Scans values rather than looking up the key, flags only the first rule whose Name
        /// matches, and does nothing when none does.
        /// </summary>
        public void MarkRuleMatch(string sRuleName)
        {
            foreach (RuleMap rule in Rules.Values)
            {
                if (rule.Name == sRuleName)
                {
                    rule.MatchNewSettings = true;
                    return;
                }
            }
        }

        public void DeleteRulesNotMatch()
        {
            TempRules = new SortedDictionary<string, RuleMap>();
            foreach (RuleMap rule in Rules.Values)
            {
                if (rule.MatchNewSettings)
                {
                    // Add throws if two flagged rules share a Name.
                    TempRules.Add(rule.Name, rule);
                }
            }

            // Clear empties the old dictionary object before Rules is pointed at the kept set, so
            // any other holder of the old reference sees it empty.
            Rules.Clear();
            Rules = TempRules;
        }

        public void ToRequest(CRequest req)
        {
            req.AddParam("Key", Key);
            req.AddParam("DeviceType", Convert.ToString(DeviceType));
            req.AddParam("VigilCameraNumber", Convert.ToString(VigilCameraNumber));
            req.AddParam("HTTPPort", Convert.ToString(HTTPPort));
            req.AddParam("HTTPSPort", Convert.ToString(HTTPSPort));
            req.AddParam("UseHTTPS", Convert.ToString(UseHTTPS));
            req.AddParam("Username", Username);
            req.AddParam("Password", Password);
            req.AddParam("Enabled", Convert.ToString(Enabled));
            req.AddParam("VigilFrameDelay", Convert.ToString(VigilFrameDelay));
            req.AddParam("CollectCounters", Convert.ToString(CollectCounters));
            req.AddParam("DisplayCountersInVigil", Convert.ToString(DisplayCountersInVigil));
            req.AddParam("CollectStatistics", Convert.ToString(CollectStatistics));
            req.AddParam("CollectedDataIsPrivate", Convert.ToString(CollectedDataIsPrivate));
            req.AddParam("DataURL", DataURL);

            // Rules go into their own request. Its Data() text is UTF-8 encoded and Base64'd into
            // the single Rules parameter, and FromParser undoes these steps in reverse.
            CRequest ruleReq = new CRequest();
            foreach (RuleMap rule in Rules.Values)
            {
                rule.ToRequest(ruleReq);
            }

            req.AddParam("Rules", Convert.ToBase64String(Encoding.UTF8.GetBytes(ruleReq.Data())));
        }

        public void FromParser(Parser pars)
        {
            // String fields are read with an empty second argument and do not fall back to their
            // current values. Numeric and boolean fields pass their current value as the default
            // to NoneExceptionConvert.
            Key = pars.Field("Key", "");
            DeviceType = NoneExceptionConvert.ToInt32WithDefault(pars.Field("DeviceType", ""), DeviceType);
            VigilCameraNumber = NoneExceptionConvert.ToInt32WithDefault(pars.Field("VigilCameraNumber", ""), VigilCameraNumber);
            HTTPPort = NoneExceptionConvert.ToInt32WithDefault(pars.Field("HTTPPort", ""), HTTPPort);
            HTTPSPort = NoneExceptionConvert.ToInt32WithDefault(pars.Field("HTTPSPort", ""), HTTPSPort);
            UseHTTPS = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("UseHTTPS", ""), UseHTTPS);
            Username = pars.Field("Username", "");
            Password = pars.Field("Password", "");
            Enabled = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("Enabled", ""), Enabled);
            VigilFrameDelay = NoneExceptionConvert.ToInt32WithDefault(pars.Field("VigilFrameDelay", ""), VigilFrameDelay);
            CollectCounters = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("CollectCounters", ""), CollectCounters);
            DisplayCountersInVigil = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("DisplayCountersInVigil", ""), DisplayCountersInVigil);
            CollectStatistics = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("CollectStatistics", ""), CollectStatistics);
            CollectedDataIsPrivate = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("CollectedDataIsPrivate", ""), CollectedDataIsPrivate);
            DataURL = pars.Field("DataURL", "");

            // Rules are cleared before parsing, so a missing or empty Rules field leaves the
            // device with none. A malformed Base64 value makes Convert.FromBase64String throw
            // after that clear.
            Rules.Clear();
            if (pars.Field("Rules", "").Length > 0)
            {
                ParserClass listParser = new ParserClass();
                listParser.Data = Encoding.UTF8.GetString(Convert.FromBase64String(pars.Field("Rules", "")));
                Parser p = listParser;
                p.DataEnd();
                while (!p.IsEOF())
                {
                    RuleMap rule = new RuleMap(p);
                    // Rules without a Name are dropped; Add throws on a repeated name.
                    if (!String.IsNullOrEmpty(rule.Name))
                    {
                        Rules.Add(rule.Name, rule);
                    }
                    p.MoveNext();
                }
            }
        }

        public AnalyticsDevice Clone()
        {
            AnalyticsDevice clone = new AnalyticsDevice();
            clone.Key = Key;
            clone.DeviceType = DeviceType;
            clone.VigilCameraNumber = VigilCameraNumber;
            clone.HTTPPort = HTTPPort;
            clone.HTTPSPort = HTTPSPort;
            clone.UseHTTPS = UseHTTPS;
            clone.Username = Username;
            clone.Password = Password;
            clone.Enabled = Enabled;
            clone.VigilFrameDelay = VigilFrameDelay;
            clone.CollectCounters = CollectCounters;
            clone.DisplayCountersInVigil = DisplayCountersInVigil;
            clone.CollectStatistics = CollectStatistics;
            clone.CollectedDataIsPrivate = CollectedDataIsPrivate;
            clone.DataURL = DataURL;

            foreach (RuleMap rule in Rules.Values)
            {
                // Each rule is copied with RuleMap.Clone, so edits to the clone's rules don't
                // reach this device. The clone's TempRules starts empty.
                clone.Rules.Add(rule.Name, rule.Clone());
            }

            return clone;
        }

        /// <summary>
        /// Compares two devices by their serialized request text, so any field left out of
        /// ToRequest is ignored here. This overloads Object.Equals rather than overriding it, so
        /// callers of Equals(object) don't reach it.
        /// </summary>
        public bool Equals(AnalyticsDevice device)
        {
            if (device == null)
            {
                return false;
            }
            else
            {
                CRequest myRequest = new CRequest();
                CRequest deviceRequest = new CRequest();
                ToRequest(myRequest);
                device.ToRequest(deviceRequest);
                return myRequest.Data() == deviceRequest.Data();
            }
        }
    }
}
