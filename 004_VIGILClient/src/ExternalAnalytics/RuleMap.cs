/*
 * Holds one rule mapping with Vigil-side settings, exchanged with the server as named string
 * fields. ToRequest writes all eight values as request parameters. FromParser reads them back and
 * keeps the current value of any field that is missing or cannot be converted. Clone copies every
 * field into a new instance.
 */
using ATLPARSERLib;
using VIGILClient.VIGILCom.Common;
using Vigil.Utils;

namespace VIGILClient.ExternalAnalytics
{
    internal class RuleMap
    {
        public string Name = "";
        /// <summary>
        /// A default of -1 remains whenever a response has no convertible VigilRuleID.
        /// </summary>
        public int VigilRuleID = -1;
        public bool Enabled = true;
        public bool Silent = false;
        public int DisplayOption = 1;
        public bool IsPrivate = false;
        public bool MatchNewSettings = true;
        public int Priority = 1;

        public RuleMap()
        {
        }

        /// <summary>
        /// Fields the parser cannot supply keep the initializer defaults above, because FromParser
        /// falls back to the current values.
        /// </summary>
        public RuleMap(Parser pars)
        {
            FromParser(pars);
        }

        public void ToRequest(CRequest req)
        {
            req.AddParam("Name", Name);
            req.AddParam("VigilRuleID", VigilRuleID.ToString());
            // Booleans are written with bool.ToString, so they appear as "True" or "False".
            req.AddParam("Enabled", Enabled.ToString());
            req.AddParam("Silent", Silent.ToString());
            req.AddParam("DisplayOption", DisplayOption.ToString());
            req.AddParam("IsPrivate", IsPrivate.ToString());
            req.AddParam("MatchNewSettings", MatchNewSettings.ToString());
            req.AddParam("Priority", Priority.ToString());
        }

        public void FromParser(Parser pars)
        {
            // Unlike the other fields, Name has no fallback to its current value; it takes
            // whatever the parser returns, with "" passed as the default.
            Name = pars.Field("Name", "");
            // For example, a VigilRuleID of "abc" on a new instance leaves the value at -1.
            VigilRuleID = NoneExceptionConvert.ToInt32WithDefault(pars.Field("VigilRuleID", ""), VigilRuleID);
            Enabled = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("Enabled", ""), Enabled);
            Silent = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("Silent", ""), Silent);
            DisplayOption = NoneExceptionConvert.ToInt32WithDefault(pars.Field("DisplayOption", ""), DisplayOption);
            IsPrivate = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("IsPrivate", ""), IsPrivate);
            Priority = NoneExceptionConvert.ToInt32WithDefault(pars.Field("Priority", ""), Priority);
            MatchNewSettings = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("MatchNewSettings", ""), MatchNewSettings);
        }

        public RuleMap Clone()
        {
            // Every field is a value type or an immutable string, so the copy shares no mutable
            // state with the original.
            return new RuleMap
            {
                Name = Name,
                VigilRuleID = VigilRuleID,
                Enabled = Enabled,
                Silent = Silent,
                DisplayOption = DisplayOption,
                IsPrivate = IsPrivate,
                Priority = Priority,
                MatchNewSettings = MatchNewSettings
            };
        }
    }
}
