/*
 * Two enumerations of product kinds, each numbered explicitly and without gaps from zero. The same
 * product can carry different numbers in each, so an integer from one enum does not map directly
 * to the other.
 */
namespace VigilRegister.Enums
{
    enum EnumProductType
    {
        eServer = 0,
        eClient = 1,
        eVRM = 2,
        eGatekeeper = 3,
        eHMClient = 4,
        eHDViewer = 5,
        eVCMServer = 6,
        eVPOS = 7,
        eGatekeeperVS = 8,
        eVFS = 9,
        eMVRLCD = 10,
        eEasyView = 11,
        eVDMClient = 12,
        eVDM = 13,
        eSVCVDM = 14,
        eSweepLog = 15,
        eMediaServer = 16,
        eInstallWizard = 17,
        eDVRLink=18,
        eANPR=19,
        eEasySetupWizard=20,
        eAnalogUtility=21,
        eVCMClient=22,
        eFacialRecognition=23,
        eCloudPlugin = 24,
        /// <summary>
        /// At 25, the highest value, after every named product.
        /// </summary>
        eUnknown =25
    };
    enum EnumOEMProductType
    {
        eOEMServer=0,
        eOEMClient=1,
        eOEMVRM=2,
        eOEMGatekeeper=3,
        eOEMHMClient=4,
        eOEMHDViewer=5,
        eOEMVCM=6,
        /// <summary>
        /// This is 7 here, while eVCMClient is 22 in EnumProductType.
        /// </summary>
        eOEMVCMClient=7,
        eOEMVPOS=8,
        eOEMGatekeeperVS=9,
        eOEMReviewStation=10,
        eOEMVFSServer=11

    };
}
