/*
 * Looks up branding text (company name, support e-mail address and product name) by reading the
 * first line of fixed-name text files in the Windows folder. When a file is missing or empty, it
 * falls back to built-in defaults. Each getter maps a product type to a file name and removes the
 * leading backslash before combining it with the Windows folder. It then passes the path to
 * ReadFirstLineFromFile with the default to return. For product names, the fallback is a localized
 * string looked up by resource key.
 */
using System;
using System.IO;
using Vigil.Localization;

namespace VIGILClient.VIGILCom.VigilCommon;

internal static class COEM
{
    /// <summary>
    /// eOEMHDViewer and eOEMVFSServer have no product-name mapping below, so GetOEMProductName
    /// returns an empty string for them.
    /// </summary>
    internal enum EnumOEMProductType
    {
        eOEMServer,
        eOEMClient,
        eOEMVRM,
        eOEMGatekeeper,
        eOEMHMClient,
        eOEMHDViewer,
        eOEMVCMClient,
        eOEMVPOS,
        eOEMGatekeeperVS,
        eOEMReviewStation,
        eOEMVFSServer
    }

    /// <summary>
    /// Each file name keeps a leading backslash, and callers strip it, because Path.Combine drops
    /// the Windows folder when its second argument is rooted.
    /// </summary>
    public const string COMPANY_NAME_FILE = @"\VIGILOEM.txt";
    public const string COMPANY_EMAIL_ADDRESS = @"\VIGILOEMEMAIL.txt";
    public const string COMPANY_SERVER_PRODUCT = @"\VIGILOEMSPRODUCT.txt";
    public const string COMPANY_CLIENT_PRODUCT = @"\VIGILOEMCPRODUCT.txt";
    public const string COMPANY_VRM_PRODUCT = @"\VIGILOEMVRMPRODUCT.txt";
    public const string COMPANY_VRM_EMAIL_ADDRESS = @"\VIGILOEMVRMEMAIL.txt";
    public const string COMPANY_HM_PRODUCT = @"\VIGILHMOEMPRODUCT.txt";
    public const string COMPANY_HM_EMAIL_ADDRESS = @"\VIGILHMOEMEMAIL.txt";
    public const string COMPANY_VCM_PRODUCT = @"\VIGILVCMOEMPRODUCT.txt";
    public const string COMPANY_VCM_EMAIL_ADDRESS = @"\VIGILVCMOEMEMAIL.txt";
    public const string COMPANY_VPOS_PRODUCT = @"\VIGILVPOSOEMPRODUCT.txt";
    public const string COMPANY_VPOS_EMAIL_ADDRESS = @"\VIGILVPOSOEMEMAIL.txt";
    public const string COMPANY_GK_PRODUCT = @"\VIGILGATEKEEPEROEMPRODUCT.txt";
    public const string COMPANY_GK_EMAIL_ADDRESS = @"\VIGILGATEKEEPEROEMEMAIL.txt";
    public const string COMPANY_GKVS_PRODUCT = @"\VIGILGATEKEEPERVSOEMPRODUCT.txt";
    public const string COMPANY_GKVS_EMAIL_ADDRESS = @"\VIGILGATEKEEPERVSOEMEMAIL.txt";
    public const string DEFAULT_COMPANY_NAME = "Sample Vendor Inc.";
    public const string DEFAULT_EMAIL_ADDRESS = "helpdesk@vendor.example";

    internal static string GetOEMCompanyName()
    {
        // One company-name file serves every product type.
        return ReadFirstLineFromFile(Path.Combine(GetWinDir(), COMPANY_NAME_FILE.TrimStart('\\')), DEFAULT_COMPANY_NAME);
    }

    internal static string GetOEMEMailAddress(EnumOEMProductType eProductType)
    {
        string eMailFile;
        // eOEMServer, eOEMClient, eOEMHDViewer, eOEMReviewStation and eOEMVFSServer have no case
        // here and share the general e-mail file.
        switch (eProductType)
        {
            case EnumOEMProductType.eOEMVRM:
                eMailFile = COMPANY_VRM_EMAIL_ADDRESS;
                break;
            case EnumOEMProductType.eOEMGatekeeper:
                eMailFile = COMPANY_GK_EMAIL_ADDRESS;
                break;
            case EnumOEMProductType.eOEMGatekeeperVS:
                eMailFile = COMPANY_GKVS_EMAIL_ADDRESS;
                break;
            case EnumOEMProductType.eOEMHMClient:
                eMailFile = COMPANY_HM_EMAIL_ADDRESS;
                break;
            case EnumOEMProductType.eOEMVCMClient:
                eMailFile = COMPANY_VCM_EMAIL_ADDRESS;
                break;
            case EnumOEMProductType.eOEMVPOS:
                eMailFile = COMPANY_VPOS_EMAIL_ADDRESS;
                break;
            default:
                eMailFile = COMPANY_EMAIL_ADDRESS;
                break;
        }
        return ReadFirstLineFromFile(Path.Combine(GetWinDir(), eMailFile.TrimStart('\\')), DEFAULT_EMAIL_ADDRESS);
    }

    internal static string GetOEMProductName(EnumOEMProductType eProductType)
    {
        string productFileName;
        string defaultProductName;

        // eOEMReviewStation reads the same file as eOEMServer but falls back to its own resource
        // key.
        switch (eProductType)
        {
            case EnumOEMProductType.eOEMServer:
                productFileName = COMPANY_SERVER_PRODUCT;
                defaultProductName = "IDS_APPLICATIONNAME";
                break;
            case EnumOEMProductType.eOEMClient:
                productFileName = COMPANY_CLIENT_PRODUCT;
                defaultProductName = "IDS_APPLICATIONNAMECLIENT";
                break;
            case EnumOEMProductType.eOEMVRM:
                productFileName = COMPANY_VRM_PRODUCT;
                defaultProductName = "IDS_APPLICATIONNAMEVRM";
                break;
            case EnumOEMProductType.eOEMGatekeeper:
                productFileName = COMPANY_GK_PRODUCT;
                defaultProductName = "IDS_APPLICATIONNAMEGK";
                break;
            case EnumOEMProductType.eOEMGatekeeperVS:
                productFileName = COMPANY_GKVS_PRODUCT;
                defaultProductName = "IDS_APPLICATIONNAME_GKVS";
                break;
            case EnumOEMProductType.eOEMHMClient:
                productFileName = COMPANY_HM_PRODUCT;
                defaultProductName = "IDS_APPLICATIONNAMEHM";
                break;
            case EnumOEMProductType.eOEMVCMClient:
                productFileName = COMPANY_VCM_PRODUCT;
                defaultProductName = "IDS_APPLICATIONNAMEVCM";
                break;
            case EnumOEMProductType.eOEMVPOS:
                productFileName = COMPANY_VPOS_PRODUCT;
                defaultProductName = "IDS_POS_REPORTER_APP_NAME";
                break;
            case EnumOEMProductType.eOEMReviewStation:
                productFileName = COMPANY_SERVER_PRODUCT;
                defaultProductName = "IDS_APPLICATIONNAME_REVIEWSTATION";
                break;
            default:
                // No file is read for unmapped types, so the caller gets an empty string rather
                // than a localized default.
                return string.Empty;
        }

        // The localized default is looked up before the file check, so the lookup runs even when
        // the file exists and its line is used.
        return ReadFirstLineFromFile(Path.Combine(GetWinDir(), productFileName.TrimStart('\\')), Languages.GetLanString(defaultProductName, false));
    }

    /// <summary>
    /// Only the first line is read and the rest is ignored. A missing or empty file yields the
    /// default, because ReadLine returns null at end of stream. A file whose first line is blank
    /// yields an empty string instead.
    /// </summary>
    private static string ReadFirstLineFromFile(string sFileName, string sDefaultString = "")
    {
        string companyName = sDefaultString;
        if (new FileInfo(sFileName).Exists)
        {
            using (var reader = new StreamReader(sFileName))
            {
                companyName = reader.ReadLine() ?? sDefaultString;
            }
        }
        return companyName;
    }

    /// <summary>
    /// All OEM text files are read directly from this folder.
    /// </summary>
    internal static string GetWinDir()
    {
        return Environment.GetFolderPath(Environment.SpecialFolder.Windows);
    }
}
