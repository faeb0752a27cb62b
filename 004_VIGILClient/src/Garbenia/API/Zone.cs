using System.Linq;

namespace VIGILClient.Garbenia.API
{
    /// <summary>
    /// Represents the zone structure in the database.
    /// </summary>
    public class Zone
    {
        /// <summary>
        /// The name of the zone.
        /// </summary>
        public string FriendlyValue { get; set; }
        /// <summary>
        /// The internal identifier of the zone.
        /// </summary>
        public string ActualValue { get; set; }
        /// <summary>
        /// The internal identifier of the zone's parent zone (or null if there is not one).
        /// </summary>
        public string ParentZone { get; set; }
        /// <summary>
        /// The zone's hierarchy, represented by the identifiers of its parent zones (if all are returned).
        /// </summary>
        public string ZoneHierarchy { get; set; }
        /// <summary>
        /// Depth is the number of '|' separators, e.g. "a|b|c" gives 2; a null hierarchy gives 0.
        /// </summary>
        public int Depth { get { return ZoneHierarchy == null ? 0 : ZoneHierarchy.Count(c => c == '|'); } }
    }

    /// <summary>
    /// Wraps a response from getZones containing multiple zones.
    /// </summary>
    public class GetZonesResponse
    {
        /// <summary>
        /// The zone structures.
        /// </summary>
        public System.Collections.Generic.IList<Zone> Values { get; set; }
    }
}
