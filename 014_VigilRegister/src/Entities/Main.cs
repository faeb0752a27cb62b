/*
 * Defines the XML shape of a registration or key-request file, which XmlSerializer reads and
 * writes through these attributes. The root `dvrinfo` holds one optional `note` and any number of
 * `dvr` elements. Each `dvr` carries its name, IP and serial number as attributes, plus a list of
 * `moduleid` children that carry a module's name, id, license limit and key as attributes. Each of
 * the two `IsEmpty` properties reports whether a level holds any modules.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace VigilRegister.Entities
{
    /// <summary>
    /// Root element of the file; the serializer maps the `dvrinfo` element to this class.
    /// </summary>
    [XmlRoot(ElementName = "dvrinfo")]
    public class Dvrinfo
    {
        /// <summary>
        /// note
        /// </summary>
        [XmlElement(ElementName = "note")]
        public Note Note { get; set; }
        /// <summary>
        /// dvr
        /// </summary>
        [XmlElement(ElementName = "dvr")]
        public List<Dvr> Dvr { get; set; }
        /// <summary>
        /// True when `Dvr` is null, is empty, or every entry reports `IsEmpty`. For example, with
        /// two dvrs holding 0 and 1 modules the count of non-empty entries is 1, so this returns
        /// false.
        /// </summary>
        public bool IsEmpty
        { 
            get
            {
                if (Dvr != null)
                    return Dvr.Count(d => !d.IsEmpty) == 0;
                return true;
            }
        }
    }
    /// <summary>
    /// note
    /// </summary>
    [XmlRoot(ElementName = "note")]
    public class Note
    {
        /// <summary>
        /// type
        /// </summary>
        [XmlAttribute(AttributeName = "type")]
        public string Type { get; set; }
        /// <summary>
        /// The note element's inner text lands here, while its `type` attribute goes to `Type`.
        /// </summary>
        [XmlText]
        public string Text { get; set; }
    }
    /// <summary>
    /// moduleid
    /// </summary>
    [XmlRoot(ElementName = "moduleid")]
    public class Moduleid
    {
        [XmlAttribute(AttributeName = "modulename")]
        public string Modulename { get; set; }
        [XmlAttribute(AttributeName = "id")]
        public string Id { get; set; }
        [XmlAttribute(AttributeName = "licenselimit")]
        public string Licenselimit { get; set; }
        [XmlAttribute(AttributeName = "key")]
        public string Key { get; set; }
    }
    /// <summary>
    /// dvr
    /// </summary>
    [XmlRoot(ElementName = "dvr")]
    public class Dvr
    {
        /// <summary>
        /// moduleid
        /// </summary>
        [XmlElement(ElementName = "moduleid")]
        public List<Moduleid> Moduleid { get; set; }
        [XmlAttribute(AttributeName = "dvrname")]
        public string Dvrname { get; set; }
        [XmlAttribute(AttributeName = "ip")]
        public string Ip { get; set; }
        [XmlAttribute(AttributeName = "serialnumber")]
        public string Serialnumber { get; set; }
        /// <summary>
        /// A dvr counts as empty when its module list is null or has no entries. This property is
        /// get-only, so XmlSerializer does not write it.
        /// </summary>
        public bool IsEmpty => Moduleid == null || Moduleid.Count == 0;
    }
}
