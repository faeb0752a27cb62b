/*
 * Holds the settings of one exception (item, cashier, code, price and quantity comparisons,
 * register, terminal, hour window, alert, VA and e-mail options) together with its list of email
 * recipients. An instance is filled from a parser row with LoadParser, then given its recipients
 * by LoadEmailCollection, which matches rows on the Idx that LoadParser set. It can also be filled
 * from an Exception XML element with FromXML. ToXML writes every field except Idx back to XML, and
 * Save builds a stored-procedure call whose named parameters depend on the server version.
 */
using System;
using System.Collections.Generic;
using ATLPARSERLib;
using Vigil.General;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom.Common;
using System.Xml;
using Vigil.Utils;
using System.Globalization;

namespace VIGILClient.VPOS
{
    /// <summary>
    /// Enumerating an instance yields its email recipients through GetEnumerator; the interface is
    /// the non-generic one, so each item comes out typed as object.
    /// </summary>
    public class CVPOSException : System.Collections.IEnumerable
    {
        /// <summary>
        /// These text fields start empty rather than null so that Save's Replace calls and Key work
        /// on a freshly constructed instance.
        /// </summary>
        public string Cashier = string.Empty;
        public string Code = string.Empty;
        public string Description = string.Empty;
        public string OldDescription = string.Empty;
        /// <summary>
        /// Defaults to true, as FromXML does when the attribute is absent; LoadParser instead
        /// passes false as its fallback.
        /// </summary>
        public bool AlertEnabled = true;
        /// <summary>
        /// -1 means no end hour; Save writes it as NULL, and both loaders force it to -1 whenever
        /// StartHour is -1.
        /// </summary>
        public int EndHour = -1;
        /// <summary>
        /// Carried through XML and into Save, unlike Idx, which ToXML never writes.
        /// </summary>
        public string GUID = string.Empty;
        public string Item = string.Empty;
        /// <summary>
        /// -1 means no start hour; Save sends NULL for it instead of a number.
        /// </summary>
        public int StartHour = -1;
        /// <summary>
        /// Holds To, CC and BCC recipients, enabled or not; Save splits them by type and Enabled,
        /// while ToXML writes all of them.
        /// </summary>
        public List<CVPOSEmailRecipient> EmailRecipients = new List<CVPOSEmailRecipient>();
        /// <summary>
        /// Starts at 1, the same fallback both loaders pass, and Save sends it only to servers at
        /// 11.90.0000 or later.
        /// </summary>
        public int AlarmPriority = 1;
        #region Variables
        public VIGILClient.VIGILCom.VigilCommon.CGlobals.EnumPriceCompareType CompareType;
        public bool DisplayInReportPredefinedExceptionsList;
        public bool EmailEnabled;
        public int EmailExceptionThreshold;
        public bool EmailIsHTML;
        public int EmailPeriod;
        public CVPOS.EnumPeriodType EmailPeriodType;
        public CVPOS.EnumDay EmailSpecificDay;
        public bool EmailSpecificDayEnabled;
        public int EmailSpecificHour;
        public bool EmailSpecificHourEnabled;
        public bool FilterConjunctionAND;
        /// <summary>
        /// Row key from the database. LoadParser sets it, FromXML resets it to 0,
        /// LoadEmailCollection keeps only rows whose exception_idx equals it, and Save passes it as
        /// the first argument.
        /// </summary>
        public long Idx;
        public bool ItemCaseSensitive;
        public decimal Price;
        public decimal PriceMax;
        public decimal Quantity;
        public VIGILClient.VIGILCom.VigilCommon.CGlobals.EnumPriceCompareType QuantityCompareType;
        public int Register;
        public int VACamera;
        public int VACompare;
        public bool VAEnabled;
        public string VARuleName;
        public int VAValue;
        public bool VoidNoSaleTransactions;
        public bool WholeDollarAmounts;
        public int Terminal;
        public string Item2;
        public bool Item2InNextReceipt;
        /// <summary>
        /// Sent by Save only when the server version is 10.50.0001 or later.
        /// </summary>
        public int Rank;
        /// <summary>
        /// Sent by Save only when the server version is 10.60.0001 or later.
        /// </summary>
        public bool TriggerServerAlarm;
        /// <summary>
        /// The four minute and second bounds are sent by Save only when the server version is
        /// 10.60.0263 or later.
        /// </summary>
        public int StartMinute;
        public int EndMinute;
        public int StartSecond;
        public int EndSecond;
        #endregion

        #region Properties
        /// <summary>
        /// Lower-cases Description with the current culture and prefixes an underscore, so a
        /// Description of "Void Over" gives "_void over"; two descriptions that differ only in case
        /// produce the same key.
        /// </summary>
        public string Key
        {
            get { return "_" + this.Description.ToLower(); }
        }
        #endregion

        #region Methods
        public CVPOSException()
        {
        }

        /// <summary>
        /// Appends without any duplicate or empty-address check, unlike LoadEmailCollection.
        /// </summary>
        public void AddEmail(CVPOSEmailRecipient item)
        {
            this.EmailRecipients.Add(item);
        }

        /// <summary>
        /// Replaces the list rather than emptying it, so any code still holding the old list or an
        /// enumerator over it keeps the old entries.
        /// </summary>
        public void ClearEmailCollection()
        {
            this.EmailRecipients = new List<CVPOSEmailRecipient>();
        }

        /// <summary>
        /// Copies the fields named in the initializer below. A field added to the class must also
        /// be added here, or clones will carry its default value.
        /// </summary>
        public CVPOSException Clone()
        {
            CVPOSException oException = new CVPOSException
            {
                Idx = this.Idx,
                GUID = this.GUID,
                Description = this.Description,
                Item = this.Item,
                Cashier = this.Cashier,
                Code = this.Code,
                Price = this.Price,
                PriceMax = this.PriceMax,
                Register = this.Register,
                CompareType = this.CompareType,
                QuantityCompareType = this.QuantityCompareType,
                StartHour = this.StartHour,
                EndHour = this.EndHour,
                Quantity = this.Quantity,
                WholeDollarAmounts = this.WholeDollarAmounts,
                VoidNoSaleTransactions = this.VoidNoSaleTransactions,
                AlertEnabled = this.AlertEnabled,
                EmailEnabled = this.EmailEnabled,
                EmailIsHTML = this.EmailIsHTML,
                EmailPeriod = this.EmailPeriod,
                EmailPeriodType = this.EmailPeriodType,
                EmailSpecificDayEnabled = this.EmailSpecificDayEnabled,
                EmailSpecificDay = this.EmailSpecificDay,
                EmailSpecificHourEnabled = this.EmailSpecificHourEnabled,
                EmailSpecificHour = this.EmailSpecificHour,
                EmailExceptionThreshold = this.EmailExceptionThreshold,
                FilterConjunctionAND = this.FilterConjunctionAND,
                DisplayInReportPredefinedExceptionsList = this.DisplayInReportPredefinedExceptionsList,
                VAEnabled = this.VAEnabled,
                VACamera = this.VACamera,
                VARuleName = this.VARuleName,
                VACompare = this.VACompare,
                VAValue = this.VAValue,
                ItemCaseSensitive = this.ItemCaseSensitive,
                Terminal = this.Terminal,
                Item2 = this.Item2,
                Item2InNextReceipt = this.Item2InNextReceipt,
                Rank = this.Rank,
                TriggerServerAlarm = this.TriggerServerAlarm,
                AlarmPriority = this.AlarmPriority,
                StartMinute = this.StartMinute,
                EndMinute = this.EndMinute,
                StartSecond = this.StartSecond,
                EndSecond = this.EndSecond
            };
            // The clone already has its own list from the field initializer, so adding the entries
            // here keeps later Add or Clear calls on either object from touching the other's list.
            foreach (CVPOSEmailRecipient email in this.EmailRecipients)
            {
                oException.AddEmail(email);
            }
            return oException;
        }

        /// <summary>
        /// Reads an Exception element of the shape ToXML writes. XmlElement.GetAttribute returns an
        /// empty string for a missing attribute, so absent text attributes become empty strings and
        /// absent numbers or flags fall to the conversion defaults.
        /// </summary>
        public void FromXML(XmlElement oElement)
        {
            // The XML carries no Idx, so a loaded exception has no database key until one is
            // assigned.
            this.Idx = 0;
            this.GUID = Utilities.Nz(oElement.GetAttribute("GUID"), "").ToString();
            this.Description = Utilities.Nz(oElement.GetAttribute("Description"), "").ToString();
            this.Item = Utilities.Nz(oElement.GetAttribute("Item"), "").ToString();
            this.Cashier = Utilities.Nz(oElement.GetAttribute("Cashier"), "").ToString();
            this.Code = Utilities.Nz(oElement.GetAttribute("Code"), "").ToString();
            // Flags are read back from the "0" and "-1" strings that BoolToString writes.
            this.WholeDollarAmounts = NoneExceptionConvert.ToBooleanVerboseWithDefault(oElement.GetAttribute("WholeDollarAmounts"), false);
            this.VoidNoSaleTransactions = NoneExceptionConvert.ToBooleanVerboseWithDefault(oElement.GetAttribute("VoidNoSaleTransactions"), false);
            // Decimals are parsed with the invariant culture to match ToXML, so "12.5" reads the
            // same on any machine locale.
            this.Price = NoneExceptionConvert.ToDecimalWithDefault(oElement.GetAttribute("Price"), CultureInfo.InvariantCulture);
            this.PriceMax = NoneExceptionConvert.ToDecimalWithDefault(oElement.GetAttribute("PriceMax"), CultureInfo.InvariantCulture);
            this.Register = NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("Register"));
            this.CompareType = (VIGILClient.VIGILCom.VigilCommon.CGlobals.EnumPriceCompareType)NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("CompareType"));
            // An absent or unparsable StartTime gives -1. EndTime is read only when a start hour
            // exists: StartTime="8" and EndTime="17" give 8 and 17, while a missing StartTime
            // gives -1 and -1 whatever EndTime says.
            this.StartHour = NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("StartTime"), -1);
            this.EndHour = this.StartHour > -1 ? NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("EndTime"), -1) : -1;
            this.Quantity = NoneExceptionConvert.ToDecimalWithDefault(oElement.GetAttribute("Quantity"), CultureInfo.InvariantCulture);
            this.QuantityCompareType = (VIGILClient.VIGILCom.VigilCommon.CGlobals.EnumPriceCompareType)NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("QuantityCompareType"));
            // Unlike the other flags, a missing AlertEnabled attribute loads as true.
            this.AlertEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(oElement.GetAttribute("AlertEnabled"), true);
            this.EmailEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(oElement.GetAttribute("EmailEnabled"), false);
            this.EmailIsHTML = NoneExceptionConvert.ToBooleanVerboseWithDefault(oElement.GetAttribute("EmailIsHTML"), false);
            this.EmailPeriod = NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("EmailPeriod"));
            this.EmailPeriodType = (CVPOS.EnumPeriodType)NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("EmailPeriodType"));
            this.EmailSpecificDayEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(oElement.GetAttribute("EmailSpecificDayEnabled"), false);
            this.EmailSpecificDay = (CVPOS.EnumDay)NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("EmailSpecificDay"));
            this.EmailSpecificHourEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(oElement.GetAttribute("EmailSpecificHourEnabled"), false);
            this.EmailSpecificHour = NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("EmailSpecificHour"));
            this.EmailExceptionThreshold = NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("EmailExceptionThreshold"));;
            this.FilterConjunctionAND = NoneExceptionConvert.ToBooleanVerboseWithDefault(oElement.GetAttribute("FilterConjunctionAND"), false);
            this.DisplayInReportPredefinedExceptionsList = NoneExceptionConvert.ToBooleanVerboseWithDefault(oElement.GetAttribute("DisplayInReportPredefinedExceptionsList"), false);
            this.VAEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(oElement.GetAttribute("VAEnabled"), false);
            // A missing VACamera loads as -1 here, while LoadParser passes no explicit fallback
            // for va_camera.
            this.VACamera = NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("VACamera"), -1);
            // The attribute is spelled "VARulename", the same as in ToXML; both places must change
            // together or the value stops round-tripping.
            this.VARuleName = Utilities.Nz(oElement.GetAttribute("VARulename"), "").ToString();
            this.VACompare = NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("VACompare"));
            this.VAValue = NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("VAValue"));;
            this.ItemCaseSensitive = NoneExceptionConvert.ToBooleanVerboseWithDefault(oElement.GetAttribute("ItemCaseSensitive"), false);
            this.Terminal = NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("Terminal"));
            // The list is reset before the child walk, so the recipients in the XML replace the
            // current ones instead of being added to them.
            this.EmailRecipients = new List<CVPOSEmailRecipient>();
            this.Item2 = Utilities.Nz(oElement.GetAttribute("Item2"), "").ToString();
            this.Item2InNextReceipt = NoneExceptionConvert.ToBooleanVerboseWithDefault(oElement.GetAttribute("Item2InNextReceipt"), false);
            // The fallback of 0 matches the field's own default value.
            this.Rank = NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("Rank"), 0);
            this.TriggerServerAlarm = NoneExceptionConvert.ToBooleanVerboseWithDefault(oElement.GetAttribute("TriggerServerAlarm"), false);
            this.AlarmPriority = NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("AlarmPriority"), 1);
            // The minute and second bounds use the StartTime and EndTime prefixes that ToXML
            // writes, not the field names.
            this.StartMinute  = NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("StartTimeMinute"));
            this.EndMinute = NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("EndTimeMinute"));
            this.StartSecond = NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("StartTimeSecond"));
            this.EndSecond = NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("EndTimeSecond"));
            // The parameter variable is reused to walk the child nodes. The cast requires each
            // child node to be an element; ToXML only ever appends EmailRecipient elements.
            oElement = (XmlElement)oElement.FirstChild;
            while (oElement != null)
            {
                // Child elements with any other name are skipped.
                if (oElement.Name == "EmailRecipient")
                {
                    CVPOSEmailRecipient oEmailRecipient = new CVPOSEmailRecipient
                    {
                        Address = oElement.GetAttribute("Address"),
                        Name = oElement.GetAttribute("Name"),
                        RecipientType = (CVPOSEmailRecipient.EMailRecipientType)NoneExceptionConvert.ToInt32WithDefault(oElement.GetAttribute("RecipientType")),
                        Enabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(oElement.GetAttribute("Enabled"), true)
                    };
                    this.AddEmail(oEmailRecipient);
                }
                oElement = (XmlElement)oElement.NextSibling;
            }
        }

        /// <summary>
        /// Hands out the recipient list's own enumerator, so changing EmailRecipients during a
        /// foreach over this object throws as it would on the list.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return ((System.Collections.IEnumerable)EmailRecipients).GetEnumerator();
        }

        /// <summary>
        /// Adds recipients for this exception from a recordset that may hold rows for many
        /// exceptions, so Idx must already be set, for example by LoadParser. Existing entries are
        /// kept. The method returns true on success or when there is nothing to read, and false if
        /// anything throws; recipients added before the failure stay in the list.
        /// </summary>
        public bool LoadEmailCollection(Parser pars = null)
        {
            try
            {
                // A null parser or an empty recordset leaves the list unchanged and still counts
                // as success.
                if ((pars != null) && (pars.RecordCount > 0))
                {
                    // The parser is rewound to its first row and ends past its last row, so it
                    // must not be a parser whose position the caller still relies on.
                    pars.MoveFirst();
                    while (!pars.IsEOF())
                    {
                        // Rows whose exception_idx differs are skipped; with Idx 0 after FromXML,
                        // only rows whose key converts to 0 would match.
                        if (NoneExceptionConvert.ToLongWithDefault(pars.Field("exception_idx")) == this.Idx)
                        {
                            CVPOSEmailRecipient oEmailRecipient = new CVPOSEmailRecipient
                            {
                                Address = pars.Field("email_address"),
                                Name = pars.Field("email_name"),
                                RecipientType = (CVPOSEmailRecipient.EMailRecipientType)NoneExceptionConvert.ToInt32WithDefault(pars.Field("recipient_type")),
                                Enabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("enabled"), true)
                            };
                            // Rows with an empty address are dropped, and so is a recipient the
                            // list's Contains already reports as present, which keeps a repeated
                            // call from doubling entries.
                            if ((oEmailRecipient.Address.Length > 0) && (!this.EmailRecipients.Contains(oEmailRecipient)))
                            {
                                this.EmailRecipients.Add(oEmailRecipient);
                            }
                        }
                        pars.MoveNext();
                    }
                }
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Copies the current row into the fields without moving the cursor and without touching
        /// EmailRecipients. It returns false if any step throws, and fields assigned before that
        /// point keep their new values.
        /// </summary>
        public bool LoadParser(Parser pars)
        {
            try
            {
                this.Idx = NoneExceptionConvert.ToLongWithDefault(pars.Field("exception_idx"));
                this.GUID = pars.Field("exception_guid");
                this.Description = pars.Field("exception_description");
                this.Item = pars.Field("item");
                this.Price = NoneExceptionConvert.ToDecimalWithDefault(pars.Field("value_num"), CultureInfo.InvariantCulture);
                this.PriceMax = NoneExceptionConvert.ToDecimalWithDefault(pars.Field("value_num_max"), CultureInfo.InvariantCulture);
                this.CompareType = (VIGILClient.VIGILCom.VigilCommon.CGlobals.EnumPriceCompareType)NoneExceptionConvert.ToInt32WithDefault(pars.Field("compare_type"));
                this.QuantityCompareType = (VIGILClient.VIGILCom.VigilCommon.CGlobals.EnumPriceCompareType)NoneExceptionConvert.ToInt32WithDefault(pars.Field("quantity_compare_type"));
                this.Register = NoneExceptionConvert.ToInt32WithDefault(pars.Field("register_num"));
                this.Cashier = pars.Field("cashier");
                this.Code = pars.Field("value_char");
                this.WholeDollarAmounts = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("whole_dollar_amounts"), false);
                this.VoidNoSaleTransactions = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("void_nosale_transactions"), false);
                // Same hour rule as FromXML: end_hour is read only when start_hour converts to a
                // value above -1.
                this.StartHour = NoneExceptionConvert.ToInt32WithDefault(pars.Field("start_hour"), -1);
                this.EndHour = this.StartHour > -1 ? NoneExceptionConvert.ToInt32WithDefault(pars.Field("end_hour"), -1) : -1;
                this.Quantity = NoneExceptionConvert.ToDecimalWithDefault(pars.Field("quantity"), CultureInfo.InvariantCulture);
                // A missing or unparsable alert_enabled gives false here, where FromXML would give
                // true.
                this.AlertEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("alert_enabled"), false);
                this.EmailEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("email_enabled"), false);
                this.EmailIsHTML = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("email_is_html"), false);
                this.EmailPeriod = NoneExceptionConvert.ToInt32WithDefault(pars.Field("email_period"));
                this.EmailPeriodType = (CVPOS.EnumPeriodType)NoneExceptionConvert.ToInt32WithDefault(pars.Field("email_period_type"));
                this.EmailSpecificDayEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("email_specific_day_enabled"), false);
                this.EmailSpecificDay = (CVPOS.EnumDay)NoneExceptionConvert.ToInt32WithDefault(pars.Field("email_specific_day"));
                this.EmailSpecificHourEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("email_specific_hour_enabled"), false);
                this.EmailSpecificHour = NoneExceptionConvert.ToInt32WithDefault(pars.Field("email_specific_hour"));
                this.EmailExceptionThreshold = NoneExceptionConvert.ToInt32WithDefault(pars.Field("email_exception_threshold"));
                this.FilterConjunctionAND = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("filter_conjunction_AND"), false);
                this.DisplayInReportPredefinedExceptionsList = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("show_exception_in_list"), false);
                this.VAEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("va_enabled"), false);
                this.VACamera = NoneExceptionConvert.ToInt32WithDefault(pars.Field("va_camera"));
                this.VARuleName = pars.Field("va_rulename");
                this.VACompare = NoneExceptionConvert.ToInt32WithDefault(pars.Field("va_compare"));
                this.VAValue = NoneExceptionConvert.ToInt32WithDefault(pars.Field("va_value"));
                this.ItemCaseSensitive = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("item_case_sensitive"), false);
                this.Terminal = NoneExceptionConvert.ToInt32WithDefault(pars.Field("terminal_num"));
                this.Item2 = pars.Field("item2");
                this.Item2InNextReceipt = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("item2_in_next_receipt"), false);
                this.Rank = NoneExceptionConvert.ToInt32WithDefault(pars.Field("rank"));
                this.TriggerServerAlarm = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("trigger_server_alarm"), false);
                // The fallback of 1 matches the field's initial value and FromXML.
                this.AlarmPriority = NoneExceptionConvert.ToInt32WithDefault(pars.Field("alarm_priority"), 1);
                this.StartMinute = NoneExceptionConvert.ToInt32WithDefault(pars.Field("start_minute"));
                this.EndMinute = NoneExceptionConvert.ToInt32WithDefault(pars.Field("end_minute"));
                this.StartSecond = NoneExceptionConvert.ToInt32WithDefault(pars.Field("start_second"));
                this.EndSecond = NoneExceptionConvert.ToInt32WithDefault(pars.Field("end_second"));
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Builds one EXEC statement for sp_insert_exceptions and hands it to req as the "SQL"
        /// parameter; nothing is run here. The text arguments are quoted as N'...' with embedded
        /// single quotes doubled, and the later optional arguments are named and added only for
        /// sufficiently new servers.
        /// </summary>
        public void Save(ref CRequest req, CVersion serverVersion)
        {
            // The arguments up to @terminal_num are positional, so their order must match the
            // procedure's parameter list. Decimals use the invariant culture so that 12.5 is sent
            // as 12.5 and never 12,5, flags become 1 or 0, and StartHour or EndHour of -1 become
            // NULL.
            string strSQL = "EXEC [Vigil-POS].[dbo].[sp_insert_exceptions] " + Idx + ", N'" + GUID.Replace("'", "''") + "', N'" + Description.Replace("'", "''") + "', N'" + Item.Replace("'", "''") + "', " + Price.ToString(CultureInfo.InvariantCulture) + ", " + PriceMax.ToString(CultureInfo.InvariantCulture) + ", " + (int)CompareType + ", " + Quantity.ToString(CultureInfo.InvariantCulture) + ", " + (int)QuantityCompareType + ", " + Register + ", N'" + Cashier.Replace("'", "''") + "', N'" + Code.Replace("'", "''") + "', " + (WholeDollarAmounts ? 1 : 0) +
                ", " + (VoidNoSaleTransactions ? 1 : 0) +
                ", " + (StartHour == -1 ? "NULL" : StartHour.ToString()) +
                ", " + (EndHour == -1 ? "NULL" : EndHour.ToString()) +
                ", " + (AlertEnabled ? 1 : 0) +
                ", " + (EmailEnabled ? 1 : 0) +
                ", " + (EmailIsHTML ? 1 : 0) +
                ", " + EmailPeriod + ", " + (int)EmailPeriodType + ", " + (EmailSpecificDayEnabled ? 1 : 0) + ", " + (int)EmailSpecificDay + ", " + (EmailSpecificHourEnabled ? 1 : 0) + ", " + EmailSpecificHour + ", " + EmailExceptionThreshold + ", " + (FilterConjunctionAND ? 1 : 0)
                + ", " + (DisplayInReportPredefinedExceptionsList ? 1 : 0) + ", " + (VAEnabled ? 1 : 0) + ", " + VACamera + ", N'" + VARuleName.Replace("'", "''") + "', " + VACompare + ", " + VAValue + ", " + (ItemCaseSensitive ? 1 : 0) + ", @terminal_num=" + Terminal;

            // Item2 and its flag are added only for servers at 9.70.0106 or later; a null
            // serverVersion skips every version-gated parameter.
            if (serverVersion != null && serverVersion.CompareTo("9.70.0106") >= 0)
            {
                strSQL += ", @item2='" + Item2.Replace("'", "''") + "', @item2_in_next_receipt=" + (Item2InNextReceipt ? 1 : 0);
            }

            //Get the full version of the item
            if( serverVersion != null && serverVersion.CompareTo("7.40.0000") >= 0)
            {
                // Turns the Item text into a filter expression over the column named "Item"
                // through CVPOSSQLCmdTransfer.
                CVPOSSQLCmdTransfer oTransfer = new CVPOSSQLCmdTransfer();
                string sStringFIlterItem = oTransfer.ExtractFullSQLString(this.Item, "Item");
                if (this.ItemCaseSensitive)
                {
                    // For a case-sensitive item, each "Item LIKE N'" in the expression gets a
                    // case-sensitive collation; an expression that lacks that exact text is left
                    // unchanged.
                    sStringFIlterItem = sStringFIlterItem.Replace("Item LIKE N'", "Item COLLATE Latin1_General_CS_AS LIKE N'");
                }
                sStringFIlterItem = " (" + sStringFIlterItem + ") ";
                // The expression is wrapped in parentheses with spaces on each side, then its
                // quotes are doubled because it travels inside a string literal. The parameter
                // name must stay exactly as spelled to match the procedure.
                strSQL += ", @realtional_operator_item= N'" + sStringFIlterItem.Replace("'", "''") + "'";
            }
            
            // Enabled To recipients are sent for every server version, unlike the CC, BCC and
            // disabled lists below.
            List<CVPOSEmailRecipient> oListRec = this.EmailRecipients.FindAll(r => (r.Enabled == true && r.RecipientType == CVPOSEmailRecipient.EMailRecipientType.eTo));
            
            if (oListRec.Count > 0)
            {
                strSQL += ", @email_recipients=N'";
                foreach (CVPOSEmailRecipient oItem in oListRec)
                {
                    strSQL += oItem.Address.Replace("'", "''") + "#" + oItem.Name.Replace("'", "''") + "|";
                }
                // Each recipient was written as address#name|, so this drops the last character,
                // the trailing pipe, and closes the quote: two recipients x/X and y/Y give
                // @email_recipients=N'x#X|y#Y'.
                strSQL = strSQL.Substring(0, Math.Min(strSQL.Length - 1, strSQL.Length)) + "'";
            }             

            // CC, BCC and disabled recipients are sent only from 8.80.0000, so on older servers
            // those recipients are left out of the statement entirely.
            if (serverVersion != null && serverVersion.CompareTo(new CVersion("8.80.0000")) >= 0)
            {
                List<CVPOSEmailRecipient> oListRecCC = this.EmailRecipients.FindAll(r => (r.Enabled == true && r.RecipientType == CVPOSEmailRecipient.EMailRecipientType.eCC));
                if (oListRecCC.Count > 0)
                {
                    strSQL += ", @email_recipients_cc=N'";
                    foreach (CVPOSEmailRecipient oItem in oListRecCC)
                    {
                        strSQL += oItem.Address.Replace("'", "''") + "#" + oItem.Name.Replace("'", "''") + "|";
                    }
                    strSQL = strSQL.Substring(0, Math.Min(strSQL.Length - 1, strSQL.Length)) + "'";
                }

                List<CVPOSEmailRecipient> oListRecBCC = this.EmailRecipients.FindAll(r => (r.Enabled == true && r.RecipientType == CVPOSEmailRecipient.EMailRecipientType.eBCC));
                if (oListRecBCC.Count > 0)
                {
                    strSQL += ", @email_recipients_bcc=N'";
                    foreach (CVPOSEmailRecipient oItem in oListRecBCC)
                    {
                        strSQL += oItem.Address.Replace("'", "''") + "#" + oItem.Name.Replace("'", "''") + "|";
                    }
                    strSQL = strSQL.Substring(0, Math.Min(strSQL.Length - 1, strSQL.Length)) + "'";
                }

                // Disabled recipients go in separate lists with the same address#name| format and
                // the same trailing-pipe trim.
                List<CVPOSEmailRecipient> oListRecToDisabled = this.EmailRecipients.FindAll(r => (r.Enabled == false && r.RecipientType == CVPOSEmailRecipient.EMailRecipientType.eTo));
                if (oListRecToDisabled.Count > 0)
                {
                    strSQL += ", @email_recipients_disabled=N'";
                    foreach (CVPOSEmailRecipient oItem in oListRecToDisabled)
                    {
                        strSQL += oItem.Address.Replace("'", "''") + "#" + oItem.Name.Replace("'", "''") + "|";
                    }
                    strSQL = strSQL.Substring(0, Math.Min(strSQL.Length - 1, strSQL.Length)) + "'";
                }

                List<CVPOSEmailRecipient> oListRecCCDisabled = this.EmailRecipients.FindAll(r => (r.Enabled == false && r.RecipientType == CVPOSEmailRecipient.EMailRecipientType.eCC));
                if (oListRecCCDisabled.Count > 0)
                {
                    strSQL += ", @email_recipients_cc_disabled=N'";
                    foreach (CVPOSEmailRecipient oItem in oListRecCCDisabled)
                    {
                        strSQL += oItem.Address.Replace("'", "''") + "#" + oItem.Name.Replace("'", "''") + "|";
                    }
                    strSQL = strSQL.Substring(0, Math.Min(strSQL.Length - 1, strSQL.Length)) + "'";
                }

                List<CVPOSEmailRecipient> oListRecBCCDisabled = this.EmailRecipients.FindAll(r => (r.Enabled == false && r.RecipientType == CVPOSEmailRecipient.EMailRecipientType.eBCC));
                if (oListRecBCCDisabled.Count > 0)
                {
                    strSQL += ", @email_recipients_bcc_disabled=N'";
                    foreach (CVPOSEmailRecipient oItem in oListRecBCCDisabled)
                    {
                        strSQL += oItem.Address.Replace("'", "''") + "#" + oItem.Name.Replace("'", "''") + "|";
                    }
                    strSQL = strSQL.Substring(0, Math.Min(strSQL.Length - 1, strSQL.Length)) + "'";
                }

                // These checks sit inside the 8.80 block, so serverVersion is known to be non-null
                // here and each higher gate also requires 8.80.
                if (serverVersion.CompareTo("10.50.0001") >= 0)
                {
                    strSQL += ", @rank=" + Rank.ToString();
                }

                if (serverVersion.CompareTo("10.60.0001") >= 0)
                {
                    strSQL += ", @trigger_server_alarm=" + (TriggerServerAlarm ? 1 : 0);
                }
                // All four time-of-day bounds go together, with no -1 to NULL mapping as used for
                // the hours.
                if (serverVersion.CompareTo("10.60.0263") >= 0)
                {
                    strSQL += ", @start_minute=" + StartMinute.ToString();
                    strSQL += ", @end_minute=" + EndMinute.ToString();
                    strSQL += ", @start_second=" + StartSecond.ToString();
                    strSQL += ", @end_second=" + EndSecond.ToString();
                }

                if (serverVersion.CompareTo("11.90.0000") >= 0)
                {
                    strSQL += ", @alarm_priority=" + AlarmPriority.ToString();
                }


            }            
            
            // With a null req the statement is built and then discarded.
            if (req != null)
            {
                req.AddParam("SQL", strSQL);
            }
        }

        /// <summary>
        /// Creates the element in the given document, or in a new one when none is passed, but does
        /// not append it anywhere; the caller inserts it, into that same document unless it imports
        /// the node.
        /// </summary>
        public XmlElement ToXML(XmlDocument oXML = null)
        {
            if (oXML == null)
            {
                oXML = new XmlDocument();
            }
            // Idx is not written, so a round trip through FromXML returns 0 for it.
            XmlElement oException = oXML.CreateElement("Exception");
            oException.SetAttribute("GUID", this.GUID);
            oException.SetAttribute("Description", this.Description);
            oException.SetAttribute("Item", this.Item);
            oException.SetAttribute("Cashier", this.Cashier);
            oException.SetAttribute("Code", this.Code);
            // Flags are written through BoolToString as "-1" or "0".
            oException.SetAttribute("WholeDollarAmounts", BoolToString(this.WholeDollarAmounts));
            oException.SetAttribute("VoidNoSaleTransactions", BoolToString(this.VoidNoSaleTransactions));
            oException.SetAttribute("Price", this.Price.ToString(CultureInfo.InvariantCulture));
            oException.SetAttribute("PriceMax", this.PriceMax.ToString(CultureInfo.InvariantCulture));
            oException.SetAttribute("Register", this.Register.ToString());
            oException.SetAttribute("CompareType", ((int)this.CompareType).ToString());
            // The hours are written even when -1, and FromXML turns -1 back into -1.
            oException.SetAttribute("StartTime", this.StartHour.ToString());
            oException.SetAttribute("EndTime", this.EndHour.ToString());
            oException.SetAttribute("Quantity", this.Quantity.ToString(CultureInfo.InvariantCulture));
            oException.SetAttribute("QuantityCompareType", ((int)this.QuantityCompareType).ToString());
            oException.SetAttribute("AlertEnabled", BoolToString(this.AlertEnabled));
            oException.SetAttribute("EmailEnabled", BoolToString(this.EmailEnabled));
            oException.SetAttribute("EmailIsHTML", BoolToString(this.EmailIsHTML));
            oException.SetAttribute("EmailPeriod", this.EmailPeriod.ToString());
            oException.SetAttribute("EmailPeriodType", ((int)this.EmailPeriodType).ToString());
            oException.SetAttribute("EmailSpecificDayEnabled", BoolToString(this.EmailSpecificDayEnabled));
            oException.SetAttribute("EmailSpecificDay", ((int)this.EmailSpecificDay).ToString());
            oException.SetAttribute("EmailSpecificHourEnabled", BoolToString(this.EmailSpecificHourEnabled));
            oException.SetAttribute("EmailSpecificHour", this.EmailSpecificHour.ToString());
            oException.SetAttribute("EmailExceptionThreshold", this.EmailExceptionThreshold.ToString());
            oException.SetAttribute("FilterConjunctionAND", BoolToString(this.FilterConjunctionAND));
            oException.SetAttribute("DisplayInReportPredefinedExceptionsList", BoolToString(DisplayInReportPredefinedExceptionsList));
            oException.SetAttribute("VAEnabled", BoolToString(this.VAEnabled));
            oException.SetAttribute("VACamera", this.VACamera.ToString());
            // Spelled "VARulename" to match what FromXML reads.
            oException.SetAttribute("VARulename", this.VARuleName);
            oException.SetAttribute("VACompare", this.VACompare.ToString());
            oException.SetAttribute("VAValue", this.VAValue.ToString());
            oException.SetAttribute("ItemCaseSensitive", BoolToString(this.ItemCaseSensitive));
            oException.SetAttribute("Terminal", this.Terminal.ToString());
            oException.SetAttribute("Item2", this.Item2);
            oException.SetAttribute("Item2InNextReceipt", BoolToString(this.Item2InNextReceipt));
            oException.SetAttribute("Rank", this.Rank.ToString());
            oException.SetAttribute("TriggerServerAlarm", BoolToString(this.TriggerServerAlarm));
            oException.SetAttribute("AlarmPriority", this.AlarmPriority.ToString());
            oException.SetAttribute("StartTimeMinute", this.StartMinute.ToString());
            oException.SetAttribute("EndTimeMinute", this.EndMinute.ToString());
            oException.SetAttribute("StartTimeSecond", this.StartSecond.ToString());
            oException.SetAttribute("EndTimeSecond", this.EndSecond.ToString());
            // Every recipient is written, whatever its type or Enabled value, each as an
            // EmailRecipient child that FromXML reads back.
            foreach (CVPOSEmailRecipient oEmail in this.EmailRecipients)
            {
                XmlElement oEmailRecipient = oXML.CreateElement("EmailRecipient");
                oEmailRecipient.SetAttribute("Name", oEmail.Name);
                oEmailRecipient.SetAttribute("Address", oEmail.Address);
                oEmailRecipient.SetAttribute("RecipientType", ((int)oEmail.RecipientType).ToString());
                oEmailRecipient.SetAttribute("Enabled", BoolToString(oEmail.Enabled));
                oException.AppendChild(oEmailRecipient);
            }
            return oException;
        }

        /// <summary>
        /// Maps true to "-1" and false to "0"; ToXML uses this for every flag, including those on
        /// recipients.
        /// </summary>
        private string BoolToString(bool value)
        {
            if (value == false)
            {
                return "0";
            }
            return "-1";
        }

        /// <summary>
        /// Returns Description, so a list that displays the object shows its description.
        /// </summary>
        public override string ToString()
        {
            return this.Description;
        }
        #endregion
    }
}
