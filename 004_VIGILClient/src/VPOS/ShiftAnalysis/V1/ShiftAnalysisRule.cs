/*
 * Describes one shift analysis rule: what data it counts, how it counts it, a normal ceiling, a
 * Rank and two display flags. It also serializes the rule to a Rule element and back. The
 * constructor sets VPOSException, Occurrences and both flags to true. FromXml passes each current
 * value as the conversion default, so reading into a fresh rule starts from those values.
 */
using System;
using System.Text;
using ATLPARSERLib;
using Vigil.Utils;

namespace VIGILClient.VPOS.ShiftAnalysis.V1
{
	public class ShiftAnalysisRule
	{
		public string Name { get; set; }
		public EnumDataSourceType DataSourceType { get; set; }
		public string DataSource { get; set; }
		public EnumCountType CountType { get; set; }
		public bool GenerateTags { get; set; }
		public double MaxNormalValue { get; set; }
		public int Rank { get; set; }
        public bool ShowAverageOnOverview {get; set;}

		public ShiftAnalysisRule()
		{
			this.DataSourceType = EnumDataSourceType.VPOSException;
			this.CountType = EnumCountType.Occurrences;
			this.GenerateTags = true;
            this.ShowAverageOnOverview = true;
		}

		/// <summary>
		/// Booleans are written as "1" or "0" and enums as their integer values. MaxNormalValue
		/// uses N2 in the current culture.
		/// </summary>
		public System.Xml.XmlElement ToXml(System.Xml.XmlDocument xmlDoc)
		{
			System.Xml.XmlElement ruleXmlElem = xmlDoc.CreateElement("Rule");
			ruleXmlElem.SetAttribute("Name", Name);
			ruleXmlElem.SetAttribute("DataSourceType", ((int)DataSourceType).ToString());
            // DataSource is stored as Base64 of its UTF-8 bytes. A null DataSource throws here.
            ruleXmlElem.SetAttribute("DataSource", Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(DataSource)));
			ruleXmlElem.SetAttribute("CountType", ((int)CountType).ToString());
            ruleXmlElem.SetAttribute("GenerateTags", this.GenerateTags ? "1" : "0");
			ruleXmlElem.SetAttribute("MaxNormalValue", MaxNormalValue.ToString("N2"));
			ruleXmlElem.SetAttribute("Rank", Rank.ToString());
            ruleXmlElem.SetAttribute("ShowAverageOnOverview", this.ShowAverageOnOverview ? "1" : "0");

			return ruleXmlElem;
		}

		/// <summary>
		/// An element not named Rule is ignored entirely. A missing Name attribute gives an empty
		/// string, and a DataSource that is not valid Base64 throws FormatException.
		/// </summary>
		public void FromXml(System.Xml.XmlElement xmlElem)
		{
			if (xmlElem.Name == "Rule")
			{
				Name = xmlElem.GetAttribute("Name");
				DataSourceType = (EnumDataSourceType)NoneExceptionConvert.ToInt32WithDefault(xmlElem.GetAttribute("DataSourceType"), (int)(EnumDataSourceType)DataSourceType);
				DataSource = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(xmlElem.GetAttribute("DataSource")));
				CountType = (EnumCountType)NoneExceptionConvert.ToInt32WithDefault(xmlElem.GetAttribute("CountType"), (int)CountType);
				GenerateTags = NoneExceptionConvert.ToBooleanVerboseWithDefault(xmlElem.GetAttribute("GenerateTags"), GenerateTags);
				MaxNormalValue = NoneExceptionConvert.ToDoubleWithDefault(xmlElem.GetAttribute("MaxNormalValue"), MaxNormalValue);
				Rank = NoneExceptionConvert.ToInt32WithDefault(xmlElem.GetAttribute("Rank"), Rank);
                ShowAverageOnOverview = NoneExceptionConvert.ToBooleanVerboseWithDefault(xmlElem.GetAttribute("ShowAverageOnOverview"), ShowAverageOnOverview);
			}
		}

		/// <summary>
		/// Values start at 1, so 0 names no member of this enum or of EnumCountType.
		/// </summary>
		public enum EnumDataSourceType
		{
			VPOSException = 1,
			CustomQuery = 2
		}

		public enum EnumCountType
		{
			Occurrences = 1,
			TotalValue = 2,
			AverageValue = 3
		}
	}
}
