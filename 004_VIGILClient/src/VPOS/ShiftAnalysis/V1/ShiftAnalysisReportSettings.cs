/*
 * Holds the shift analysis report settings, which are only the default number of search days,
 * starting at 30. It converts them to and from a Settings element made of Setting children with
 * Name and Value attributes.
 */
using Vigil.Utils;

namespace VIGILClient.VPOS.ShiftAnalysis.V1
{
    public class ShiftAnalysisReportSettings
    {
        public int DefaultSearchDays { get; set; }

        public ShiftAnalysisReportSettings()
        {
            this.DefaultSearchDays = 30;
        }

        public ShiftAnalysisReportSettings Clone()
        {
            return new ShiftAnalysisReportSettings
            {
                DefaultSearchDays = this.DefaultSearchDays
            };
        }

        /// <summary>
        /// Writes one Setting child, for example with Name DefaultSearchDays and Value 30.
        /// </summary>
        public System.Xml.XmlElement ToXml(System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlElement settingsXmlElem = xmlDoc.CreateElement("Settings");

            System.Xml.XmlElement settingXmlElem = xmlDoc.CreateElement("Setting");
            settingXmlElem.SetAttribute("Name", "DefaultSearchDays");
            settingXmlElem.SetAttribute("Value", this.DefaultSearchDays.ToString());
            settingsXmlElem.AppendChild(settingXmlElem);

            return settingsXmlElem;
        }

        /// <summary>
        /// Scans Setting elements at any depth, so if several are named DefaultSearchDays the last
        /// one wins. The current number is passed as the conversion default.
        /// </summary>
        public void FromXml(System.Xml.XmlElement settingsXmlElem)
        {
            System.Xml.XmlNodeList settingElems = settingsXmlElem.GetElementsByTagName("Setting");
            foreach (System.Xml.XmlElement settingXmlElem in settingElems)
            {
                if (settingXmlElem.GetAttribute("Name") == "DefaultSearchDays")
                {
                    this.DefaultSearchDays = NoneExceptionConvert.ToInt32WithDefault(settingXmlElem.GetAttribute("Value"), this.DefaultSearchDays);
                }
            }
        }
    }
}
