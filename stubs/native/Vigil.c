/* Stand-in for the product's licence library Vigil.dll on Linux: built by the build with gcc into an
   ELF file named Vigil.dll beside each program and test host, so the parts' DllImport("Vigil.dll")
   calls resolve. Only the entry points the parts call. It always refuses: no module is registered,
   no trial day is left, no licence is counted, no key is accepted and nothing is unregistered. */
#include <unistd.h>

/* Registering needs an administrator: here, the root user. */
int AllowedToRegister(void)
{
    return geteuid() == 0;
}

int IsModuleRegistered(int nModuleID, const char *MacAddress, const char *Param)
{
    return 0;
}

int RegisterModule(int nModuleID, const char *MacAddress, const char *Key, const char *Param)
{
    return 0;
}

int UnregisterModule(int nModuleID, const char *sMacAddress, const char *Param)
{
    return 0;
}

int TrialDayLeft(int nModuleID, const char *sMacAddress, const char *Param)
{
    return 0;
}

int GetLicenseCount(int nModuleID, const char *sMacAddress, const char *Param)
{
    return 0;
}

/* The client's check of this library (CRegister.CheckHash): no pass is found. */
int FindPass(int nHash)
{
    return 0;
}

/* No peer-to-peer relay can be reached from here. */
int SctpIsP2PReady(const char *sMacAddress)
{
    return 0;
}
