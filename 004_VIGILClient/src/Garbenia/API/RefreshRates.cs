namespace VIGILClient.Garbenia.API
{
    /// <summary>
    /// Represents the refresh rate of a getting from each EventSultionObject
    /// </summary>
    public class RefreshRates
    {
        /// <summary>
        /// The DoorStatusRefreshRate, in milliseconds
        /// </summary>
        public int DoorStatusRefreshRate { get; set; }
        /// <summary>
        /// The EventRefreshRate, in milliseconds
        /// </summary>
        public int EventRefreshRate { get; set; }
        /// <summary>
        /// The ClientSideActionRefreshRate, in milliseconds
        /// </summary>
        public int ClientSideActionRefreshRate { get; set; }
    }
}
