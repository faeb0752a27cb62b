/*
 * Holds one audit criteria record for a user, a group or the global entry, and picks a number
 * format from its units.
 */
namespace VIGILClient.UserUsage
{
    /// <summary>
    /// Holds a server's user audit criteria
    /// </summary>
    class CUserAuditCriteria
    {
        public string UserOrGroup = string.Empty;
        public bool Exists = false, IsGroup = false;
        public bool Enabled = false;
        public int ReportIdx = -1;
        public string ReportType = string.Empty;
        public int Idx = 0;
        public string UnitsId = string.Empty;
        public int CriteriaValue = 0;
        public int TimeSpan = 0;
        public bool CopyEnabled = false;
        public int CopyCriteriaValue = 0;
        public int CopyTimeSpan = 0;
        public string ValueDisplayFormat
        {
            get
            {
                // IDS_MINS and IDS_PERCENT_CAP values show two decimals, so 12.5 reads "12.50".
                // Any other UnitsId, empty included, shows whole numbers, so 12.5 reads "13".
                if (UnitsId == "IDS_MINS" || UnitsId == "IDS_PERCENT_CAP")
                {
                    return "0.00";
                }
                return "0";
            }
        }
    }
}
