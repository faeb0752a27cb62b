namespace TelreRex
{
    public class ExportItem
    {
        public string Label { get; set; }
        public string ExportID { get; set; }
        public string ServerID { get; set; }

        /// <summary>
        /// Use -1 if audio is disabled/not available.
        /// Otherwise use audio channel number within range of the camera index.
        /// </summary>
        public int    AudioChannel { get; set; }

        public ExportItem()
        {
            // -1 means no audio.
            AudioChannel = -1; // Initially no audio until shown that it is available from server.
        }
    }
}
