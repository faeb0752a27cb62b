/*
 * Plain data holders for one registration record and its modules, plus a result-code enum; nothing
 * here validates values.
 */
using System.Collections.Generic;

namespace Vigil.Registration.WebReg
{
    public class WebRegistrationInfo
    {
        public string DVRName { get; set; }
        public string DVRIp { get; set; }
        public string SerialNumber { get; set; }
        public List<WebRegModule> WebRegModules { get; set; }

        /// <summary>
        /// Starts WebRegModules as an empty list so callers can add modules without a null check;
        /// the public setter can still replace it with null.
        /// </summary>
        public WebRegistrationInfo()
        {
            WebRegModules = new List<WebRegModule>();
        }
    }

    public class WebRegModule
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int LicenseLimit { get; set; }
        public string LicenseKey { get; set; }

        public bool IsSuccessfully { get; set; }
    }

    public enum WebRegistrationResult
    {
        Successfully = 0,
        SerialNumberNotCompatible = 1,
        EmptyValid = 2,
        EmptyInvalid = 3,
        NonExistent = 4,
        APIErr = 5,
        ResponseFormatErr = 6,
        NetConnectionErr = 7,
    }
}
