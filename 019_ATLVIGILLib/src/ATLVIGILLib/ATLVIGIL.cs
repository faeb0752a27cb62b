/*
 * Value structs carry readings for a PoE device, its banks and its ports. PoE.GetInfo fills them
 * from native calls and accepts the device reading only when validInfo equals 1.
 */
namespace ATLVIGILLib
{
    // Device base configuration information
    public struct PoEDeviceInfo
    {
        public int totalWattage { get; set; }
        public int totalWattageLimit { get; set; }
        /// <summary>
        /// GetInfo uses numPorts and banks as loop counts for port and bank queries, so a zero or
        /// negative count yields an empty list.
        /// </summary>
        public int numPorts { get; set; }
        public int banks { get; set; }
        public int portsPerBank { get; set; }
        public int validInfo { get; set; }
    }

    // Bank info
    public struct PoEBankInfo
    {
        public int totalWattage { get; set; }
        public int totalWattageLimit { get; set; }
        public int validInfo { get; set; }
    }

    // Port info
    public struct PoEPortInfo
    {
        public int voltage { get; set; }
        public int current { get; set; }
        public int currentPeak { get; set; }
        public int wattage { get; set; }
        public int wattagePeak { get; set; }
        public int powerState { get; set; }
        public int shortCircuit { get; set; }
        public int AFATMode { get; set; }
        public int loopDetected { get; set; }
        public int linked { get; set; }
        public int validInfo { get; set; }
    }
}
