/*
 * Client side of shift analysis. Each server method builds a VPOS-common request with a SubCommand
 * and sends it through SendRequest, then either reads rows from the returned parser or checks its
 * Result field for OK. Rules, report settings with their event flags, and per-cashier tag records
 * each have a get call and a set call. Settings and rules can also be written to one XML file
 * whose root carries Version 2, and read back from it. Rules are kept ordered by Rank: the set
 * call renumbers Rank from list order, and the get and import calls sort by it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ATLPARSERLib;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using System.Globalization;
using Vigil.Utils;

namespace VIGILClient.VPOS.ShiftAnalysis.V2
{
	class ShiftAnalysisHelper
	{
		/// <summary>
		/// Orders rules by ascending Rank. List.Sort is not stable, so rules with equal Rank may
		/// come back in any order.
		/// </summary>
		class RankComparer : IComparer<ShiftAnalysisRule>
		{
			public int Compare(ShiftAnalysisRule r1, ShiftAnalysisRule r2)
			{
				return r1.Rank.CompareTo(r2.Rank);
			}
		}

		/// <summary>
		/// Every request passes through here, so each one carries ShiftAnalysisVersion 2 and goes
		/// to the smart search port; callers treat a null parser as failure.
		/// </summary>
		public static Parser SendRequest(CServer server, CRequest req)
		{
			req.AddParam("ShiftAnalysisVersion", "2");
			return server.SendRequest(server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), req, false, 0, true);
		}

		#region rule methods

		public static List<ShiftAnalysisRule> GetReportRules(CServer server)
		{
			List<ShiftAnalysisRule> rules = new List<ShiftAnalysisRule>();
			CRequest req = new CRequest() { ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon };
			req.AddParam("SubCommand", "GetShiftAnalysisReportRules");
			Parser parser = SendRequest(server, req);
			if (parser != null)
			{
				// Rows without a GUID are skipped. Missing numeric fields fall back to 0, and both
				// boolean flags fall back to true.
				while (!parser.IsEOF())
				{
					string guid = parser.Field("GUID", "");
					if (!string.IsNullOrEmpty(guid))
					{
						rules.Add(new ShiftAnalysisRule()
						{
							GUID = guid,
							Name = parser.Field("Name", ""),
							DataSourceType = (ShiftAnalysisRule.EnumDataSourceType)NoneExceptionConvert.ToInt32WithDefault(parser.Field("DataSourceType", ""), 0),
							DataSource = parser.Field("DataSource", ""),
							CountType = (ShiftAnalysisRule.EnumCountType)NoneExceptionConvert.ToInt32WithDefault(parser.Field("CountType", ""), 0),
							GenerateTags = NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(parser.Field("GenerateTags", ""), true),
							MaxNormalValue = NoneExceptionConvert.ToDoubleWithDefault(parser.Field("MaxNormalValue", ""), NumberFormatInfo.InvariantInfo, 0),
							Rank = NoneExceptionConvert.ToInt32WithDefault(parser.Field("Rank", ""), 0),
							ShowAverageOnOverview = NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(parser.Field("ShowAverageOnOverview", ""), true)
						});
					}
					parser.MoveNext();
				}
			}
			rules.Sort(new RankComparer());
			return rules;
		}

		public static bool SetReportRules(CServer server, List<ShiftAnalysisRule> rules)
		{
			CRequest req = new CRequest() { ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon };
			req.AddParam("SubCommand", "SetShiftAnalysisReportRules");
			// Rank is rewritten from list position rather than taken from each rule, so list order
			// is what gets stored: rules with ranks 5 and 2, in that order, are sent as 0 and 1.
			int rank = 0;
			// Each rule appends the same parameter names again, which gives one group of fields
			// per rule in list order.
			foreach (ShiftAnalysisRule rule in rules)
			{
				req.AddParam("GUID", rule.GUID);
				req.AddParam("Name", rule.Name);
				req.AddParam("DataSourceType", ((int)rule.DataSourceType).ToString());
				req.AddParam("DataSource", rule.DataSource);
				req.AddParam("CountType", ((int)rule.CountType).ToString());
				req.AddParam("GenerateTags", rule.GenerateTags.ToString());
				req.AddParam("MaxNormalValue", rule.MaxNormalValue.ToString("N2", NumberFormatInfo.InvariantInfo));
				req.AddParam("Rank", rank.ToString());
				req.AddParam("ShowAverageOnOverview", rule.ShowAverageOnOverview.ToString());
				rank++;
			}
			Parser parser = SendRequest(server, req);
			return parser != null && parser.Field("Result", "") == "OK";
		}

		#endregion

		#region settings methods

		public static ShiftAnalysisReportSettings GetReportSettings(CServer server)
		{
			ShiftAnalysisReportSettings settings = new ShiftAnalysisReportSettings();
			CRequest req = new CRequest() { ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon };
			req.AddParam("SubCommand", "GetShiftAnalysisReportSettings");
			Parser parser = SendRequest(server, req);
			// If the call fails, the constructor defaults come back: 30 search days and no flags.
			if (parser != null && parser.Field("Result", "") == "OK")
			{
				settings.DefaultSearchDays = NoneExceptionConvert.ToInt32WithDefault(parser.Field("DefaultSearchDays", ""), settings.DefaultSearchDays);
				// Flags arrive as numbered fields (EventFlagId0, EventFlagName0, EventFlagColor0,
				// then 1 and so on). Reading stops at the first empty id, and a repeated id
				// overwrites the earlier flag.
				for (int num = 0; ; num++)
				{
					string flagId = parser.Field("EventFlagId" + num.ToString(), "");
					if (string.IsNullOrEmpty(flagId))
					{
						break;
					}
					else
					{
						settings.EventFlags[flagId] = new ShiftAnalysisEventFlag()
						{
							Id = flagId,
							FlagName = parser.Field("EventFlagName" + num.ToString(), ""),
							FlagColorCode = parser.Field("EventFlagColor" + num.ToString(), "")
						};
					}
				}
			}
			return settings;
		}

		public static bool SetReportSettings(CServer server, ShiftAnalysisReportSettings settings)
		{
			CRequest req = new CRequest() { ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon };
			req.AddParam("SubCommand", "SetShiftAnalysisReportSettings");
			req.AddParam("DefaultSearchDays", settings.DefaultSearchDays.ToString());
			int flagIndex = 0;
			// Indices follow the dictionary's enumeration order and run from 0 with no gaps, which
			// GetReportSettings relies on to find the end of the flag list.
			foreach (ShiftAnalysisEventFlag flag in settings.EventFlags.Values)
			{
				req.AddParam("EventFlagId" + flagIndex.ToString(), flag.Id);
				req.AddParam("EventFlagName" + flagIndex.ToString(), flag.FlagName);
				req.AddParam("EventFlagColor" + flagIndex.ToString(), flag.FlagColorCode);
				flagIndex++;
			}
			Parser parser = SendRequest(server, req);
			return parser != null && parser.Field("Result", "") == "OK";
		}

		#endregion

		/// <summary>
		/// Writes a ShiftAnalysis root with Version 2, then a Settings element and a Rules element
		/// holding one Rule per list entry. Any exception, a failed save included, makes the method
		/// return false.
		/// </summary>
		public static bool ExportSettingsXmlFile(string exportFile, ShiftAnalysisReportSettings settings, List<ShiftAnalysisRule> rules)
		{
			try
			{
				XmlDocument doc = new XmlDocument();

				XmlElement saRootElem = doc.CreateElement("ShiftAnalysis");
				saRootElem.SetAttribute("Version", "2");

				saRootElem.AppendChild(settings.ToXml(doc));

				XmlElement rulesElem = doc.CreateElement("Rules");
				foreach (ShiftAnalysisRule rule in rules)
				{
					rulesElem.AppendChild(rule.ToXml(doc));
				}
				saRootElem.AppendChild(rulesElem);

				doc.AppendChild(saRootElem);
				doc.Save(exportFile);

				return true;
			}
			catch { }
			return false;
		}

		/// <summary>
		/// Both out values are assigned first, so an early false return hands back empty objects.
		/// After an exception partway through, they may hold whatever was read so far.
		/// </summary>
		public static bool ImportSettingsXmlFile(string importFile, out ShiftAnalysisReportSettings settings, out List<ShiftAnalysisRule> rules)
		{
			settings = new ShiftAnalysisReportSettings();
			rules = new List<ShiftAnalysisRule>();

			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(importFile);

				// Only the first ShiftAnalysis element is used, and its Version must be exactly 2.
				XmlNodeList saNodeList = doc.GetElementsByTagName("ShiftAnalysis");
				if (saNodeList.Count == 0)
				{
					return false;
				}

				XmlElement saRootElem = (XmlElement)saNodeList[0];
				if (saRootElem.GetAttribute("Version") != "2")
				{
					return false;
				}

				// Children other than Settings and Rules are ignored. Rules are sorted by Rank
				// after loading, so their order in the file does not matter.
				foreach (XmlElement elem in saRootElem.ChildNodes)
				{
					switch (elem.Name)
					{
						case "Settings":
							settings.FromXml(elem);
							break;
						case "Rules":
							foreach (XmlElement ruleElem in elem.GetElementsByTagName("Rule"))
							{
								ShiftAnalysisRule rule = new ShiftAnalysisRule();
								rule.FromXml(ruleElem);
								rules.Add(rule);
							}
							rules.Sort(new RankComparer());
							break;
					}
				}

				return true;
			}
			catch { }
			return false;
		}

		public static bool SetShiftAnalysisTagInfo(CServer server, ShiftAnalysisTagInfo info)
		{
			// Wraps the single record in a list so both overloads send the same request shape.
			return SetShiftAnalysisTagInfo(server, new List<ShiftAnalysisTagInfo>() { info });
		}

		public static bool SetShiftAnalysisTagInfo(CServer server, List<ShiftAnalysisTagInfo> infos)
		{
			CRequest req = new CRequest() { ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon };
			req.AddParam("SubCommand", "SetShiftAnalysisTagInfo");
			// Each record appends its own group of fields. The time part of TagDate is dropped by
			// the yyyy-MM-dd format, and Acknowledged goes as 1 or 0.
			foreach (ShiftAnalysisTagInfo info in infos)
			{
				req.AddParam("RuleId", info.RuleId);
				req.AddParam("Cashier", info.Cashier);
				req.AddParam("TagDate", info.TagDate.ToString("yyyy-MM-dd"));
				req.AddParam("Acknowledged", info.Acknowledged ? "1" : "0");
				req.AddParam("Notes", info.Notes ?? "");
				req.AddParam("PosIdx", info.PosIdx.ToString());
				req.AddParam("EventFlagId", info.EventFlagId);
			}
			Parser parser = SendRequest(server, req);
			// Updated is raised on each record only after the server answers OK; a failed call
			// raises nothing.
			if (parser != null && parser.Field("Result", "") == "OK")
			{
				foreach (ShiftAnalysisTagInfo info2 in infos)
				{
					info2.FireUpdated();
				}
				return true;
			}
			return false;
		}

		public static List<ShiftAnalysisTagInfo> GetShiftAnalysisTagInfo(CServer server, string ruleId, string cashier, DateTime? tagDateStart, DateTime? tagDateEnd)
		{
			List<ShiftAnalysisTagInfo> infos = new List<ShiftAnalysisTagInfo>();
			CRequest req = new CRequest() { ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon };
			req.AddParam("SubCommand", "GetShiftAnalysisTagInfo");
			// Absent filters are sent as empty strings, and dates go as yyyy-MM-dd.
			req.AddParam("RuleId", !string.IsNullOrEmpty(ruleId) ? ruleId : "");
			req.AddParam("Cashier", !string.IsNullOrEmpty(cashier) ? cashier : "");
			req.AddParam("TagDateStart", tagDateStart.HasValue ? tagDateStart.Value.ToString("yyyy-MM-dd") : "");
			req.AddParam("TagDateEnd", tagDateEnd.HasValue ? tagDateEnd.Value.ToString("yyyy-MM-dd") : "");
			Parser parser = SendRequest(server, req);
			if (parser != null && parser.Field("Result", "") == "OK")
			{
				// Reading stops at the end of the rows or at the first row without a RuleId.
				// PosIdx becomes 0 when it does not parse, while a TagDate that DateTime.Parse
				// cannot read throws out of this method. RuleName is left unset.
				while (!parser.IsEOF())
				{
					if (string.IsNullOrEmpty(parser.Field("RuleId", "")))
					{
						break;
					}
					long posIdx;
					long.TryParse(parser.Field("PosIdx", ""), out posIdx);
					infos.Add(new ShiftAnalysisTagInfo()
					{
						RuleId = parser.Field("RuleId", ""),
						Cashier = parser.Field("Cashier", ""),
						TagDate = DateTime.Parse(parser.Field("TagDate", "")),
						Acknowledged = NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(parser.Field("Acknowledged", ""), false),
						PosIdx = posIdx,
						Notes = parser.Field("Notes", ""),
						EventFlagId = parser.Field("EventFlagId", "")
					});
					parser.MoveNext();
				}
			}
			return infos;
		}
	}
}
