/*
 * A plain holder for one module's registration details, written and read by
 * RegistrationFormTransfer.
 */
namespace VIGILClient.DVRsSetup;

public class RegisterInfo
{
    public long ModuleID { get; set; }
    public bool Registed { get; set; } = false;
    public long LicenseCount { get; set; }
    public string? ModuleDescription { get; set; } = null;
    public string? LicenseKey { get; set; } = null;
}
