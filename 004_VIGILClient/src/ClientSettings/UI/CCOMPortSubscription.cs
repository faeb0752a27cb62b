namespace VIGILClient.ClientSettings.UI
{
    /// <summary>
    /// Something that uses a COM port: the conflict check collects one per configured device.
    /// </summary>
    class CCOMPortSubscription
    {
        public enum ComportSubscriptionType
        {
            hardware
        }

        public int COMPort { get; set; }

        public ComportSubscriptionType SubscriptionType { get; set; }

        public string SubscriberName { get; set; }

        /// <summary>True when another subscriber uses the same COM port.</summary>
        public bool ConflictsWith(CCOMPortSubscription other)
        {
            return !ReferenceEquals(this, other) && other != null && other.COMPort == COMPort;
        }
    }
}
