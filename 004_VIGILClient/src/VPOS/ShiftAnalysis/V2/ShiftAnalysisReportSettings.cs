/*
 * Keeps the report-wide settings: the default number of search days (30 unless changed) and the
 * event flags keyed by flag id. The EventFlags property hands out the dictionary itself, so
 * callers add and remove flags on it directly. Clone copies each flag, so the copy can be edited
 * apart from the original. ToXml and FromXml map the same data to a Settings element with one
 * Setting child and one EventFlag child per flag.
 */
using System.Collections.Generic;
using System.Xml;
using Vigil.Utils;

namespace VIGILClient.VPOS.ShiftAnalysis.V2
{
	public class ShiftAnalysisReportSettings
	{
		public int DefaultSearchDays { get; set; }

		public Dictionary<string, ShiftAnalysisEventFlag> EventFlags { get { return this.eventFlags; } }

		private readonly Dictionary<string, ShiftAnalysisEventFlag> eventFlags = new Dictionary<string, ShiftAnalysisEventFlag>();

		public ShiftAnalysisReportSettings()
		{
			DefaultSearchDays = 30;
		}

		public ShiftAnalysisReportSettings Clone()
		{
			ShiftAnalysisReportSettings settings = new ShiftAnalysisReportSettings() { DefaultSearchDays = this.DefaultSearchDays };
			foreach (ShiftAnalysisEventFlag flag in eventFlags.Values)
			{
				settings.EventFlags[flag.Id] = flag.Clone();
			}
			return settings;
		}

		public XmlElement ToXml(XmlDocument xmlDoc)
		{
			XmlElement settingsElem = xmlDoc.CreateElement("Settings");

			XmlElement daysElem = xmlDoc.CreateElement("Setting");
			daysElem.SetAttribute("Name", "DefaultSearchDays");
			daysElem.SetAttribute("Value", DefaultSearchDays.ToString());
			settingsElem.AppendChild(daysElem);

			foreach (ShiftAnalysisEventFlag flag in EventFlags.Values)
			{
				XmlElement flagElem = xmlDoc.CreateElement("EventFlag");
				flagElem.SetAttribute("Id", flag.Id);
				flagElem.SetAttribute("FlagName", flag.FlagName);
				flagElem.SetAttribute("FlagColor", flag.FlagColorCode);
				settingsElem.AppendChild(flagElem);
			}

			return settingsElem;
		}

		public void FromXml(XmlElement settingsXmlElem)
		{
			// Flags are cleared first. DefaultSearchDays keeps its current value when no
			// DefaultSearchDays setting exists or its value does not parse. GetElementsByTagName
			// matches at any depth below the element.
			EventFlags.Clear();
			foreach (XmlElement settingElem in settingsXmlElem.GetElementsByTagName("Setting"))
			{
				if (settingElem.GetAttribute("Name") == "DefaultSearchDays")
				{
					DefaultSearchDays = NoneExceptionConvert.ToInt32WithDefault(settingElem.GetAttribute("Value"), DefaultSearchDays);
				}
			}
			foreach (XmlElement eventFlagElem in settingsXmlElem.GetElementsByTagName("EventFlag"))
			{
				string flagId = eventFlagElem.GetAttribute("Id");
				EventFlags[flagId] = new ShiftAnalysisEventFlag()
				{
					Id = flagId,
					FlagName = eventFlagElem.GetAttribute("FlagName"),
					FlagColorCode = eventFlagElem.GetAttribute("FlagColor")
				};
			}
		}
	}
}
