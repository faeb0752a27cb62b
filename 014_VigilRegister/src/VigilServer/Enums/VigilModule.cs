using Vigil.Registration;

namespace VigilServer.Enums
{
    /// <summary>
    /// The modules that take a server out of trial mode (Registration.ServerInTrialMode). Only va's
    /// ID shows in the tree (Registration.LocalVALicenseCount counts VA licences on module 10); atm,
    /// gtm and sad are named nowhere else, so they take IDs that no module has.
    /// </summary>
    public enum VigilModule
    {
        va = VigilRegisterContants.MODULE_VIDEO_ANALYTICS_ID,
        atm = -2,
        gtm = -3,
        sad = -4
    }
}
