/*
 * Holds the connection settings of one VCM entry (name, address, port, credentials, login flags,
 * group), with a shallow copy and a property-by-property comparison.
 */
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.VIGILCom.VigilCommon
{
    class CVCMInfo
    {
        public CVCMInfo()
        {
            // The port is kept as text and starts at this default until a caller assigns another.
            Port = "10507";
        }

        public string Name { get; set; }
        public string IPAddress { get; set; }
        public string Port { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool PromptLogin { get; set; }
        public bool UseDVRAuth { get; set; }
        public string VCMDVRGroup { get; set; }

        public CVCMInfo Clone()
        {
            // Every property is a string or bool, so changing a property on the copy leaves the
            // source unchanged.
            return (CVCMInfo)MemberwiseClone();
        }

        public bool Equals(CVCMInfo info)
        {
            // Compares all eight properties, password included, using string value equality; info
            // must not be null.
            return this.Name == info.Name &&
                this.IPAddress == info.IPAddress &&
                this.Port == info.Port &&
                this.Username == info.Username &&
                this.Password == info.Password &&
                this.PromptLogin == info.PromptLogin &&
                this.UseDVRAuth == info.UseDVRAuth &&
                this.VCMDVRGroup == info.VCMDVRGroup;
        }
    }
}
