namespace VIGILClient.Garbenia.API
{
    /// <summary>
    /// Wraps one batch of alarm levels; follow NextRealizeUrl until it is null.
    /// </summary>
    public class GetEventAlarmLevelsResponse
    {
        /// <summary>
        /// URL for retrieving the next batch of data (or null if the filed range is exhausted).
        /// </summary>
        public string NextRealizeUrl;
        
        /// <summary>
        /// The list of event alarm levels.
        /// </summary>
        public System.Collections.Generic.IList<EventAlarmLevel> Values { get; set; }
    }

    /// <summary>
    /// Represents informaiton about an Garbenia event alarm level.
    /// </summary>
    public class EventAlarmLevel
    {
        public string DisplayName { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// Numeric severity of the level.
        /// </summary>
        public int Level { get; set; }
        public string Name { get; set; }
    }
}
