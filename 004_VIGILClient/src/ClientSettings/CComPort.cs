namespace VIGILClient.ClientSettings
{
    /// <summary>
    /// The stored settings of one serial port. Baud is the rate in bits per second; DataBits,
    /// Parity and StopBits are positions in the lists FrmCOMSettings offers.
    /// </summary>
    public class CComPort
    {
        public string Name { get; set; }

        /// <summary>The number in the port name: 12 for "COM12".</summary>
        public int Number { get; set; }

        public int Baud { get; set; }

        public int DataBits { get; set; }

        public int Parity { get; set; }

        public int StopBits { get; set; }

        public CComPort Clone()
        {
            return (CComPort)MemberwiseClone();
        }
    }
}
