/*
 * Accumulates, per cashier, how often a rule matched, the summed value of those matches and the
 * dates tagged. From these it reports one figure per cashier according to the rule's CountType.
 * AddData keeps occurrences and totals in step. HasData and IsEmpty look only at occurrences, so
 * tag dates alone do not count as data.
 */
using System;
using System.Collections.Generic;

namespace VIGILClient.VPOS.ShiftAnalysis.V1
{
	/// <summary>
	/// Util class for storing shift analysis data.
	/// </summary>
	public class ShiftAnalysisRuleData
	{
		public ShiftAnalysisRule Rule
		{
			get;
			private set;
		}

		private readonly Dictionary<string, int> occurrencesByCashier = new Dictionary<string, int>();
		private readonly Dictionary<string, double> totalValueByCashier = new Dictionary<string, double>();

        private readonly Dictionary<string, List<string>> tagDatesByCashier = new Dictionary<string, List<string>>();

		public ShiftAnalysisRuleData(ShiftAnalysisRule rule)
		{
			this.Rule = rule;
		}

		public bool IsEmpty()
		{
			return occurrencesByCashier.Count == 0;
		}

		/// <summary>
		/// The first value for a cashier creates both entries at zero. A null cashier throws from
		/// the dictionary.
		/// </summary>
		public void AddData(string cashier, double value)
		{
            if (!HasData(cashier))
            {
                occurrencesByCashier[cashier] = 0;
                totalValueByCashier[cashier] = 0;
            }

            occurrencesByCashier[cashier]++;
            totalValueByCashier[cashier] += value;
		}

        public void AddTagDate(string cashier, string date)
        {
            if (!this.tagDatesByCashier.ContainsKey(cashier))
                this.tagDatesByCashier[cashier] = new List<string>();

            this.tagDatesByCashier[cashier].Add(date);
        }
        /// <summary>
        /// Returns the stored list itself, so the caller's changes show here. An unknown cashier
        /// gets a new empty list that is not stored.
        /// </summary>
        public List<string> GetTagDates(string cashier)
        {
            if (this.tagDatesByCashier.ContainsKey(cashier))
                return this.tagDatesByCashier[cashier];

            return new List<string>();
        }
        public int GetTagCount(string cashier)
        {
            return this.GetTagDates(cashier).Count;
        }

		/// <summary>
		/// For example, values -5 and 3 give 2 occurrences and a total of -2, so TotalValue returns
		/// 2 and AverageValue returns 1 after Math.Abs. HasData ensures at least one occurrence, so
		/// the average never divides by zero. An unknown cashier, or a CountType outside the enum,
		/// returns 0.
		/// </summary>
		public double GetData(string cashier)
		{
			double ret = 0;
            if (HasData(cashier))
            {
                switch ( Rule.CountType )
                {
                    case ShiftAnalysisRule.EnumCountType.Occurrences:
                        ret = occurrencesByCashier[cashier];
                        break;
                    case ShiftAnalysisRule.EnumCountType.TotalValue:
                        ret = totalValueByCashier[cashier];
                        break;
                    case ShiftAnalysisRule.EnumCountType.AverageValue:
                        ret = totalValueByCashier[cashier] / occurrencesByCashier[cashier];
                        break;
                }
            }
			return Math.Abs(ret);
		}

		/// <summary>
		/// N0 shows counts without decimals, and C formats totals and averages as currency in the
		/// current culture. Any other CountType gets an empty format.
		/// </summary>
		public string GetDataStringFormat()
		{
			switch ( Rule.CountType )
			{
				case ShiftAnalysisRule.EnumCountType.Occurrences:
					return "N0";
				case ShiftAnalysisRule.EnumCountType.TotalValue:
				case ShiftAnalysisRule.EnumCountType.AverageValue:
					return "C";
			}

			return "";
		}

        public bool HasData(string cashier)
        {
            return occurrencesByCashier.ContainsKey(cashier);
        }
	}
}
