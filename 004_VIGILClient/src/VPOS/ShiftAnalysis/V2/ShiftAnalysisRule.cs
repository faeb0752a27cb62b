/*
 * Describes one shift analysis rule and converts it to and from a Rule XML element;
 * ShiftAnalysisHelper sends the same fields to the server as request parameters. A new rule gets a
 * fresh GUID, StandardQuery, Occurrences and both boolean flags on. FromXml keeps these values as
 * fallbacks for attributes that are missing or do not parse.
 */
using System;
using System.Text;
using System.Xml;
using Vigil.Utils;

namespace VIGILClient.VPOS.ShiftAnalysis.V2
{
	public class ShiftAnalysisRule
	{
		/// <summary>
		/// Both enums start at 1 and are stored as their integer values in XML and in requests, for
		/// example CustomQuery as 2 and AverageValue as 3.
		/// </summary>
		public enum EnumDataSourceType
		{
			StandardQuery = 1,
			CustomQuery
		}

		public enum EnumCountType
		{
			Occurrences = 1,
			TotalValue,
			AverageValue
		}

		public string GUID { get; set; }

		public string Name { get; set; }

		public EnumDataSourceType DataSourceType { get; set; }

		public string DataSource { get; set; }

		public EnumCountType CountType { get; set; }

		public bool GenerateTags { get; set; }

		public double MaxNormalValue { get; set; }

		public int Rank { get; set; }
		
		public bool ShowAverageOnOverview { get; set; }

		public ShiftAnalysisRule()
		{
			GUID = System.Guid.NewGuid().ToString();
			DataSourceType = EnumDataSourceType.StandardQuery;
			CountType = EnumCountType.Occurrences;
			GenerateTags = true;
			ShowAverageOnOverview = true;
		}

		/// <summary>
		/// Copies every field except GUID, so the copy keeps the new GUID its constructor made and
		/// counts as a separate rule.
		/// </summary>
		public ShiftAnalysisRule Clone()
		{
			return new ShiftAnalysisRule()
			{
				Name = this.Name,
				DataSourceType = this.DataSourceType,
				DataSource = this.DataSource,
				CountType = this.CountType,
				GenerateTags = this.GenerateTags,
				MaxNormalValue = this.MaxNormalValue,
				Rank = this.Rank,
				ShowAverageOnOverview = this.ShowAverageOnOverview
			};
		}

		public XmlElement ToXml(XmlDocument xmlDoc)
		{
			XmlElement ruleElem = xmlDoc.CreateElement("Rule");
			ruleElem.SetAttribute("GUID", GUID);
			ruleElem.SetAttribute("Name", Name);
			ruleElem.SetAttribute("DataSourceType", ((int)DataSourceType).ToString());
			// DataSource is stored as Base64 of its UTF-8 bytes so any query text survives as an
			// attribute value; FromXml reverses this. Booleans are written here as 1 or 0, unlike
			// the True or False text sent to the server.
			ruleElem.SetAttribute("DataSource", System.Convert.ToBase64String(Encoding.UTF8.GetBytes(DataSource)));

			ruleElem.SetAttribute("CountType", ((int)CountType).ToString());
			ruleElem.SetAttribute("GenerateTags", GenerateTags ? "1" : "0");
			ruleElem.SetAttribute("MaxNormalValue", MaxNormalValue.ToString("N2"));
			ruleElem.SetAttribute("Rank", Rank.ToString());
			ruleElem.SetAttribute("ShowAverageOnOverview", ShowAverageOnOverview ? "1" : "0");

			return ruleElem;
		}

		public void FromXml(XmlElement xmlElem)
		{
			// Elements with any other name leave the rule unchanged. A DataSource attribute that
			// is not valid Base64 throws FormatException.
			if (xmlElem.Name == "Rule")
			{
				GUID = xmlElem.GetAttribute("GUID");
				Name = xmlElem.GetAttribute("Name");
				DataSourceType = (EnumDataSourceType)NoneExceptionConvert.ToInt32WithDefault(xmlElem.GetAttribute("DataSourceType"), (int)DataSourceType);
				DataSource = Encoding.UTF8.GetString(Convert.FromBase64String(xmlElem.GetAttribute("DataSource")));
				CountType = (EnumCountType)NoneExceptionConvert.ToInt32WithDefault(xmlElem.GetAttribute("CountType"), (int)CountType);
				GenerateTags = NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(xmlElem.GetAttribute("GenerateTags"), GenerateTags);
				MaxNormalValue = NoneExceptionConvert.ToDoubleWithDefault(xmlElem.GetAttribute("MaxNormalValue"), MaxNormalValue);
				Rank = NoneExceptionConvert.ToInt32WithDefault(xmlElem.GetAttribute("Rank"), Rank);
				ShowAverageOnOverview = NoneExceptionConvert.ToBooleanVerboseWithDefault<string>(xmlElem.GetAttribute("ShowAverageOnOverview"), ShowAverageOnOverview);
			}
		}
	}
}
