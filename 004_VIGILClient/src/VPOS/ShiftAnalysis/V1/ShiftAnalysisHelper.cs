/*
 * Reads and writes the shift analysis report rules and settings on the server, and converts them
 * to and from XML. Each server call builds an eVPOSCommon request whose SubCommand parameter names
 * the operation, then sends it to the smart search port. Reads walk the returned parser, and
 * writes succeed only when its Result field is "OK". Export calls both readers and nests their
 * output under one ShiftAnalysis element. Import parses that shape back and pushes it through both
 * writers, with rules kept in ascending Rank order.
 */
using System;
using System.Collections.Generic;

using ATLPARSERLib;
using Vigil.Utils;

using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.VPOS.ShiftAnalysis.V1
{
	/// <summary>
	/// Helper class for connecting to the server.
	/// </summary>
	internal class ShiftAnalysisHelper
	{
		#region Helper methods

		/// <summary>
		/// Returns an empty list, not null, when no parser comes back. Each field conversion is
		/// given 0 or true as its default.
		/// </summary>
		public static List<ShiftAnalysisRule> GetReportRules(CServer server)
		{
			List<ShiftAnalysisRule> rules = new List<ShiftAnalysisRule>();

			CRequest request = new CRequest
			{
				ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon
			};

			request.AddParam("SubCommand", "GetShiftAnalysisReportRules");

			ATLPARSERLib.Parser parser = server.SendRequest(server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), request, false, 0, true);

			if (parser != null)
			{
				// Rows with an empty Name are skipped, but the MoveNext at the bottom still runs
				// for them. Moving it inside the if would loop forever on such a row.
				while (!parser.IsEOF())
				{
					string name = parser.Field("Name", "");
					if (!string.IsNullOrEmpty(name))
					{
						rules.Add(new ShiftAnalysisRule
						{
							Name = name,
							DataSourceType = (ShiftAnalysisRule.EnumDataSourceType)NoneExceptionConvert.ToInt32WithDefault(parser.Field("DataSourceType", ""), 0),
							DataSource = parser.Field("DataSource", ""),
							CountType = (ShiftAnalysisRule.EnumCountType)NoneExceptionConvert.ToInt32WithDefault(parser.Field("CountType", ""), 0),
							GenerateTags = NoneExceptionConvert.ToBooleanVerboseWithDefault(parser.Field("GenerateTags", ""), true),
							MaxNormalValue = NoneExceptionConvert.ToDoubleWithDefault(parser.Field("MaxNormalValue", ""), System.Globalization.NumberFormatInfo.InvariantInfo, 0),
							Rank = NoneExceptionConvert.ToInt32WithDefault(parser.Field("Rank", ""), 0),
							ShowAverageOnOverview = NoneExceptionConvert.ToBooleanVerboseWithDefault(parser.Field("ShowAverageOnOverview", ""), true)
						});
					}
					parser.MoveNext();
				}
			}

			// List.Sort is not stable, so rules with equal Rank may come back in any order among
			// themselves.
			rules.Sort(new RankComparer());

			return rules;
		}

		/// <summary>
		/// Returns true only when a parser comes back and its Result field is "OK". An empty list
		/// still sends the request, with only the SubCommand.
		/// </summary>
		public static bool SetReportRules(CServer server, List<ShiftAnalysisRule> rules)
		{
			CRequest request = new CRequest
			{
				ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon
			};

			request.AddParam("SubCommand", "SetShiftAnalysisReportRules");

			// Rank is written from list position, not from rule.Rank, so the list order is the
			// saved order. Rules ranked 5, 9 and 2 in that list order are sent as 0, 1 and 2.
			int rank = 0;
			foreach (ShiftAnalysisRule rule in rules)
			{
				// Each rule appends the same eight parameter names in the same order, one group
				// per rule.
				request.AddParam("Name", rule.Name);
				request.AddParam("DataSourceType", ((int)rule.DataSourceType).ToString());
				request.AddParam("DataSource", rule.DataSource);
				request.AddParam("CountType", ((int)rule.CountType).ToString());
				request.AddParam("GenerateTags", rule.GenerateTags.ToString());
				// "N2" gives group separators and two decimals (1234.5 becomes "1,234.50"), in the
				// invariant culture the reader above parses with.
				request.AddParam("MaxNormalValue", rule.MaxNormalValue.ToString("N2", System.Globalization.NumberFormatInfo.InvariantInfo));
				request.AddParam("Rank", rank.ToString());
				request.AddParam("ShowAverageOnOverview", rule.ShowAverageOnOverview.ToString());

				rank++;
			}

			Parser parser = server.SendRequest(server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), request, false, 0, true);
			return parser != null && parser.Field("Result", "") == "OK";
		}

		/// <summary>
		/// Starts from the constructor default of 30 days and reads DefaultSearchDays only on an
		/// "OK" reply, passing the current value as the conversion default.
		/// </summary>
		public static ShiftAnalysisReportSettings GetReportSettings(CServer server)
		{
			ShiftAnalysisReportSettings settings = new ShiftAnalysisReportSettings();

			CRequest request = new CRequest
			{
				ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon
			};

			request.AddParam("SubCommand", "GetShiftAnalysisReportSettings");

			Parser parser = server.SendRequest(server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), request, false, 0, true);
			if (parser != null && parser.Field("Result", "") == "OK")
			{
				settings.DefaultSearchDays = NoneExceptionConvert.ToInt32WithDefault(parser.Field("DefaultSearchDays", ""), settings.DefaultSearchDays);
			}

			return settings;
		}

		public static bool SetReportSettings(CServer server, ShiftAnalysisReportSettings settings)
		{
			CRequest request = new CRequest
			{
				ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon
			};

			request.AddParam("SubCommand", "SetShiftAnalysisReportSettings");
			request.AddParam("DefaultSearchDays", settings.DefaultSearchDays.ToString());

			Parser parser = server.SendRequest(server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), request, false, 0, true);
			return parser != null && parser.Field("Result", "") == "OK";
		}

		/// <summary>
		/// Makes two server round trips, settings then rules. The returned element is created by
		/// xmlDoc but not appended to it, so the caller must attach it.
		/// </summary>
		public static System.Xml.XmlElement ExportSettingsXml(CServer server, System.Xml.XmlDocument xmlDoc)
		{
			System.Xml.XmlElement shiftAnalysisXmlElem = xmlDoc.CreateElement("ShiftAnalysis");

			ShiftAnalysisReportSettings rulesSettings = GetReportSettings(server);
			shiftAnalysisXmlElem.AppendChild(rulesSettings.ToXml(xmlDoc));

			System.Xml.XmlElement rulesXmlElem = xmlDoc.CreateElement("Rules");
			List<ShiftAnalysisRule> rules = GetReportRules(server);
			foreach (ShiftAnalysisRule rule in rules)
			{
				rulesXmlElem.AppendChild(rule.ToXml(xmlDoc));
			}
			shiftAnalysisXmlElem.AppendChild(rulesXmlElem);

			return shiftAnalysisXmlElem;
		}

		/// <summary>
		/// Uses only the first ShiftAnalysis element anywhere in the document and does nothing if
		/// there is none. Children other than Settings and Rules are ignored, and the writers' bool
		/// results are not passed back to the caller.
		/// </summary>
		public static void ImportSettingsXml(CServer server, System.Xml.XmlDocument xmlDoc)
		{
			System.Xml.XmlNodeList shiftAnalysisNodeElems = xmlDoc.GetElementsByTagName("ShiftAnalysis");

			if (shiftAnalysisNodeElems.Count > 0)
			{
				// since there is only one
				foreach (System.Xml.XmlElement shiftAnalysisChildNodeElem in ((System.Xml.XmlElement)shiftAnalysisNodeElems[0]).ChildNodes)
				{
					switch (shiftAnalysisChildNodeElem.Name)
					{
						case "Settings":
							ShiftAnalysisReportSettings rulesSettings = new ShiftAnalysisReportSettings();
							rulesSettings.FromXml(shiftAnalysisChildNodeElem);
							SetReportSettings(server, rulesSettings);
							break;

						case "Rules":
							List<ShiftAnalysisRule> rules = new List<ShiftAnalysisRule>();
							System.Xml.XmlNodeList ruleElems = shiftAnalysisChildNodeElem.GetElementsByTagName("Rule");
							foreach (System.Xml.XmlElement ruleElem in ruleElems)
							{
								ShiftAnalysisRule rule = new ShiftAnalysisRule();
								rule.FromXml(ruleElem);
								rules.Add(rule);
							}
							// The Rank read from XML fixes the order, and SetReportRules then
							// renumbers the rules from 0 in that order.
							rules.Sort(new RankComparer());
							SetReportRules(server, rules);
							break;

					}
				}
			}
		}

		/// <summary>
		/// Unlike the import path, keeps document order without sorting. GetElementsByTagName
		/// matches Rule elements at any depth.
		/// </summary>
		public static List<ShiftAnalysisRule> GetRulesFromXml(System.Xml.XmlElement rulesXmlElem)
		{
			List<ShiftAnalysisRule> rules = new List<ShiftAnalysisRule>();
			System.Xml.XmlNodeList ruleElems = rulesXmlElem.GetElementsByTagName("Rule");
			foreach (System.Xml.XmlElement ruleElem in ruleElems)
			{
				ShiftAnalysisRule rule = new ShiftAnalysisRule();
				rule.FromXml(ruleElem);
				rules.Add(rule);
			}
			return rules;
		}

		#endregion

		/// <summary>
		/// Orders rules by ascending Rank.
		/// </summary>
		private class RankComparer : IComparer<ShiftAnalysisRule>
		{
			#region IComparer<ShiftAnalysisRule> Members

			public int Compare(ShiftAnalysisRule r1, ShiftAnalysisRule r2)
			{
				return r1.Rank.CompareTo(r2.Rank);
			}

			#endregion
		}
	}
}
