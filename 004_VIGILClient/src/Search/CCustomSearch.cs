/*
 * Holds one saved custom search (time window, server, camera choices and point-of-sale filters)
 * and moves it to and from one section of an INI file through IniFileAccessor. Serialize and
 * Deserialize write and read the same keys, so a key renamed in one must be renamed in the other.
 * LoadAll and SaveAll number the sections CustomSearch1 to CustomSearchN and keep N under the
 * Count key of the CustomSearches section. The remaining methods turn the stored values into what
 * a search needs: the cameras picked, the time range on a given day and the POS criteria.
 */
using System;
using System.Collections.Generic;
using Vigil.Utils;
using VIGILClient.POS;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Search
{
    internal class CCustomSearch // for serializing / deserializing
    {
        /// <summary>
        /// One flag per camera, indexed zero-based from 0 to 255. In the INI file, index i is
        /// stored under the key Cam(i+1), so the keys run from Cam1 to Cam256.
        /// </summary>
        private readonly bool[] m_arrCams = new bool[256];

        private const string INI_KEY_CUSTOM_SEARCH_DESCRIPTION = "Description";
        private const string INI_KEY_CUSTOM_SEARCH_START_TIME = "StartTime";
        private const string INI_KEY_CUSTOM_SEARCH_END_TIME = "EndTime";
        private const string INI_KEY_CUSTOM_SEARCH_SERVER_NAME = "ServerName";
        private const string INI_KEY_CUSTOM_SEARCH_SERVER_GUID = "ServerGUID";
        private const string INI_KEY_CUSTOM_SEARCH_ALL_CAMS = "AllCams";
        private const string INI_KEY_CUSTOM_SEARCH_POS_ENABLED = "DataEnabled";
        private const string INI_KEY_CUSTOM_SEARCH_POS_REGISTER = "Register";
        private const string INI_KEY_CUSTOM_SEARCH_POS_ITEM = "Item";
        private const string INI_KEY_CUSTOM_SEARCH_POS_ACTION = "Action";
        private const string INI_KEY_CUSTOM_SEARCH_POS_VALUE = "Value";
        private const string INI_KEY_CUSTOM_SEARCH_POS_VALUE_MAX = "ValueMax";
        private const string INI_KEY_CUSTOM_SEARCH_POS_COMPARE = "Compare";
        private const string INI_KEY_CUSTOM_SEARCH_POS_RECEIPT = "Receipt";
        private const string INI_KEY_CUSTOM_SEARCH_POS_CASHIER = "Cashier";
        private const string INI_KEY_CUSTOM_SEARCH_POS_ANDOR = "AndOr";
        private const string INI_KEY_CUSTOM_SEARCH_POS_QUANTITY = "Quantity";
        private const string INI_KEY_CUSTOM_SEARCH_POS_TERMINAL = "Terminal";
        private const string INI_KEY_CUSTOM_SEARCH_CAM = "Cam";

        /// <summary>
        /// Starts as OLE Automation date zero until loaded. GetSearchRange uses only the time of
        /// day of StartTime and EndTime and ignores their date part.
        /// </summary>
        public DateTime StartTime = DateTime.FromOADate(0);
        public DateTime EndTime = DateTime.FromOADate(0);
        public string Description = string.Empty;
        public string ServerName = string.Empty;
        public string ServerGUID = string.Empty;
        public bool AllCams;
        public bool POSEnabled;
        public string POSValue = string.Empty;
        public string POSValueMax = string.Empty;
        public string POSRegister = string.Empty;
        public string POSItem = string.Empty;
        public string POSAction = string.Empty;
        public int POSCompare;
        public string POSReceiptNum = string.Empty;
        public string POSCashier = string.Empty;
        public string POSAndOr = string.Empty;
        public string POSQuantity = string.Empty;
        public string POSTerminal = string.Empty;

        public void Serialize(string sINIFileName, string sSectionName)
        {
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_DESCRIPTION, Description);
            // Only the time of day is written, in the current culture's long time format; the date
            // part of StartTime and EndTime is not saved.
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_START_TIME,
                StartTime.ToLongTimeString());
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_END_TIME,
                EndTime.ToLongTimeString());
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_SERVER_NAME, ServerName);
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_SERVER_GUID, ServerGUID);
            // bool.ToString writes "True" or "False", which Deserialize reads back through
            // ToBooleanVerboseWithDefault.
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_ALL_CAMS,
                AllCams.ToString());
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_ENABLED,
                POSEnabled.ToString());
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_REGISTER, POSRegister);
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_ITEM, POSItem);
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_ACTION, POSAction);
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_VALUE, POSValue);
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_VALUE_MAX, POSValueMax);
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_COMPARE,
                POSCompare.ToString());
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_RECEIPT, POSReceiptNum);
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_CASHIER, POSCashier);
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_ANDOR, POSAndOr);
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_QUANTITY, POSQuantity);
            IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_TERMINAL, POSTerminal);
            // Writes all 256 camera flags every time, from Cam1 to Cam256, whether or not they are
            // set.
            for (var i = 0; i < 256; i++)
                IniFileAccessor.SetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_CAM + (i + 1),
                    m_arrCams[i].ToString());
        }

        public void Deserialize(string sINIFileName, string sSectionName)
        {
            // Each key has its own default for a missing entry. A start or end time that is
            // missing, or that ToDateTimeWithDefault cannot convert, becomes DateTime.Now.
            Description = IniFileAccessor.GetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_DESCRIPTION,
                string.Empty);
            StartTime =
                NoneExceptionConvert.ToDateTimeWithDefault(
                    IniFileAccessor.GetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_START_TIME, ""),
                    DateTime.Now);
            EndTime =
                NoneExceptionConvert.ToDateTimeWithDefault(
                    IniFileAccessor.GetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_END_TIME, ""),
                    DateTime.Now);
            ServerName = IniFileAccessor.GetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_SERVER_NAME, "");
            ServerGUID = IniFileAccessor.GetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_SERVER_GUID, "");
            AllCams =
                NoneExceptionConvert.ToBooleanVerboseWithDefault(IniFileAccessor.GetIniString(sINIFileName,
                    sSectionName,
                    INI_KEY_CUSTOM_SEARCH_ALL_CAMS, "False"), false);

            POSEnabled =
                NoneExceptionConvert.ToBooleanVerboseWithDefault(IniFileAccessor.GetIniString(sINIFileName,
                    sSectionName,
                    INI_KEY_CUSTOM_SEARCH_POS_ENABLED, "False"), false);

            // The value limits stay strings here and go unchanged into CPOSSearchParameters as
            // MinValue and MaxValue. A missing key gives "0.00".
            POSValue = IniFileAccessor.GetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_VALUE, "0.00");
            POSValueMax = IniFileAccessor.GetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_VALUE_MAX,
                "0.00");
            POSRegister = IniFileAccessor.GetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_REGISTER,
                "");
            POSItem = IniFileAccessor.GetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_ITEM, "");
            POSAction = IniFileAccessor.GetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_ACTION, "");
            // A missing or non-numeric compare code becomes 0. GetPOSSearchParameters later casts
            // this int to EnumPriceCompareType.
            POSCompare =
                NoneExceptionConvert.ToInt32WithDefault(IniFileAccessor.GetIniString(sINIFileName, sSectionName,
                    INI_KEY_CUSTOM_SEARCH_POS_COMPARE, "0"),
                    0);
            POSReceiptNum =
                IniFileAccessor.GetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_RECEIPT, "");
            POSCashier =
                IniFileAccessor.GetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_CASHIER, "");
            // A missing AndOr key defaults to "OR", which GetPOSSearchParameters also turns into
            // an OR search.
            POSAndOr = IniFileAccessor.GetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_ANDOR, "OR");
            POSQuantity =
                IniFileAccessor.GetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_QUANTITY, "");
            POSTerminal =
                IniFileAccessor.GetIniString(sINIFileName, sSectionName, INI_KEY_CUSTOM_SEARCH_POS_TERMINAL, "");
            // Reads Cam1 to Cam256 back into indices 0 to 255. A missing key reads as "FALSE", and
            // any value that cannot be converted becomes false.
            for (var i = 0; i < 256; i++)
                m_arrCams[i] =
                    NoneExceptionConvert.ToBooleanVerboseWithDefault(IniFileAccessor.GetIniString(sINIFileName,
                        sSectionName,
                        INI_KEY_CUSTOM_SEARCH_CAM + (i + 1), "FALSE"), false);
        }

        /// <summary>
        /// nCamNum is the zero-based index from 0 to 255; any other value makes the array access
        /// throw IndexOutOfRangeException.
        /// </summary>
        public bool GetCamerastatus(int nCamNum)
        {
            return m_arrCams[nCamNum];
        }

        /// <summary>
        /// Takes the same zero-based index as GetCamerastatus. The change reaches the INI file only
        /// on the next Serialize.
        /// </summary>
        public void SetCamerastatus(int nCamNum, bool value)
        {
            m_arrCams[nCamNum] = value;
        }

        private const string INI_SECTION_CUSTOM_SEARCHES = "CustomSearches";
        private const string INI_KEY_CUSTOM_SEARCH_COUNT = "Count";
        private const string INI_SECTION_CUSTOM_SEARCH = "CustomSearch";

        /// <summary>The zero-based numbers of the cameras set to be searched.</summary>
        public List<int> GetCameraNumbers()
        {
            var cameras = new List<int>();
            // Example: flags set at indices 0 and 5 give [0, 5], which are saved as Cam1 and Cam6.
            // The list is empty when no flag is set, whatever AllCams holds.
            for (var i = 0; i < m_arrCams.Length; i++)
                if (m_arrCams[i])
                    cameras.Add(i);
            return cameras;
        }

        /// <summary>
        /// The range to search on the given day: the saved times of day, the start on the day
        /// before when it is not before the end (22:00 to 06:00 runs overnight into the day).
        /// </summary>
        public void GetSearchRange(DateTime now, out DateTime from, out DateTime to)
        {
            // Traced example: with Start 22:00 and End 06:00 on day D, from is D 22:00 and to is D
            // 06:00. Since from >= to, from moves back to 22:00 on the day before D. Equal start
            // and end times also move back one day, which gives a full 24 hours.
            from = now.Date + StartTime.TimeOfDay;
            to = now.Date + EndTime.TimeOfDay;
            if (from >= to)
                from = from.AddDays(-1);
        }

        /// <summary>The point-of-sale criteria of the search, as the search form sends them.</summary>
        public CPOSSearchParameters GetPOSSearchParameters()
        {
            // ORSearch is true for every POSAndOr value except exactly "AND", compared
            // case-sensitively, so "and" or an empty string both give an OR search.
            // PriceCompareType is a plain cast of the stored int.
            return new CPOSSearchParameters
            {
                ReceiptNo = POSReceiptNum,
                TerminalNo = POSTerminal,
                RegisterNo = POSRegister,
                Item = POSItem,
                Action = POSAction,
                Cashier = POSCashier,
                Quantity = POSQuantity,
                MinValue = POSValue,
                MaxValue = POSValueMax,
                PriceCompareType = (CGlobals.EnumPriceCompareType)POSCompare,
                ORSearch = POSAndOr != "AND"
            };
        }

        /// <summary>
        /// Reads the saved searches: the count in the CustomSearches section, then the sections
        /// CustomSearch1 to CustomSearchN.
        /// </summary>
        public static List<CCustomSearch> LoadAll(string sINIFileName)
        {
            var searches = new List<CCustomSearch>();
            // A missing Count, or one that is not a number, gives 0 and an empty list. A negative
            // count also gives an empty list, because the loop starts at 1.
            var count = NoneExceptionConvert.ToInt32WithDefault(
                IniFileAccessor.GetIniString(sINIFileName, INI_SECTION_CUSTOM_SEARCHES, INI_KEY_CUSTOM_SEARCH_COUNT, "0"), 0);
            for (var i = 1; i <= count; i++)
            {
                var search = new CCustomSearch();
                // Sections are one-based: the first search is read from CustomSearch1.
                search.Deserialize(sINIFileName, INI_SECTION_CUSTOM_SEARCH + i);
                searches.Add(search);
            }
            return searches;
        }

        /// <summary>Writes the searches in order as CustomSearch1 to CustomSearchN and sets the count to N.</summary>
        public static void SaveAll(string sINIFileName, List<CCustomSearch> searches)
        {
            // The search at index i is written to section CustomSearch(i+1). Sections beyond the
            // new count stay in the file, but LoadAll stops at Count and never reads them.
            for (var i = 0; i < searches.Count; i++)
                searches[i].Serialize(sINIFileName, INI_SECTION_CUSTOM_SEARCH + (i + 1));
            // Count is written after all the sections. An empty list writes "0".
            IniFileAccessor.SetIniString(sINIFileName, INI_SECTION_CUSTOM_SEARCHES, INI_KEY_CUSTOM_SEARCH_COUNT,
                searches.Count.ToString());
        }
    }
}
