/*
 * Data holders describing video appliances, plus the list wrapper GetVideoAppliancesResponse uses
 * to return them. Port and StreamPort are kept as strings rather than numbers.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VIGILClient.Garbenia.API
{
    /// <summary>
    /// Represents video appliance information including status, location, and credentials
    /// </summary>
    public class VideoAppliance
    {
        public string Address { get; set; }
        public string ApplianceTypeId { get; set; }
        public string ApplianceTypeName { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public string Port { get; set; }
        public string ServerType { get; set; }
        public string StreamPort { get; set; }
        public string SystemAlias { get; set; }
        /// <summary>
        /// Nullable, so a missing value stays distinct from an explicit false.
        /// </summary>
        public bool? UseHttps { get; set; }
        public string VideoUser { get; set; }
        public string ZoneId { get; set; }
        public string ZoneName { get; set; }
    }

    public class GetVideoAppliancesResponse
    {
        /// <summary>
        /// The list of video appliances.
        /// </summary>
        public IList<VideoAppliance> Values { get; set; }
    }
}
