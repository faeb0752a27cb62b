using System.Runtime.InteropServices;

namespace Vigil.Registration
{
    /// <summary>
    /// Registration state of one module for one serial number (this machine's MAC address), read
    /// from the licence library Vigil.dll. InitializeRegister must run before any other member.
    /// </summary>
    public class VigilRegister
    {
        private int moduleId = VigilRegisterContants.UNINITIALIZED_MODULE_ID;
        private string serialNumber = VigilRegisterContants.UNINITIALIZED_SERIAL_NUMBER;

        [DllImport("Vigil.dll")]
        private static extern int IsModuleRegistered(int nModuleID, string MacAddress, string Param);

        [DllImport("Vigil.dll")]
        private static extern int TrialDayLeft(int nModuleID, string sMacAddress, string Param);

        [DllImport("Vigil.dll")]
        private static extern int GetLicenseCount(int nModuleID, string sMacAddress, string Param);

        [DllImport("Vigil.dll")]
        private static extern int RegisterModule(int nModuleID, string MacAddress, string Key, string Param);

        public void InitializeRegister(int nModuleID, string strSerialNumber)
        {
            moduleId = nModuleID;
            serialNumber = strSerialNumber;
        }

        public bool IsRegistered()
        {
            return IsModuleRegistered(moduleId, serialNumber, VigilRegisterContants.REGISTER_ISREGISTERED_PARM) != 0;
        }

        /// <summary>
        /// A module that is not registered runs as a trial.
        /// </summary>
        public bool IsTrialVersion => !IsRegistered();

        public int NumberOfTrialDaysRemaining => IsTrialVersion ? TrialDayLeft(moduleId, serialNumber, VigilRegisterContants.REGISTER_DAYLEFT_PARM) : 0;

        /// <summary>
        /// A negative count means unlimited.
        /// </summary>
        public int LicenseCount => GetLicenseCount(moduleId, serialNumber, VigilRegisterContants.REGISTER_GETLICENSECOUNT_PARM);

        /// <summary>
        /// Registers the module with the key; true when the licence library accepts it.
        /// </summary>
        public bool Register(string key)
        {
            return RegisterModule(moduleId, serialNumber, key, VigilRegisterContants.REGISTER_REGISTER_PARM) != 0;
        }
    }
}
