/*
 * Accumulates values per cashier for one rule and turns them into the figure its CountType asks
 * for: the number of values added, their sum or their mean. Tag dates are kept in a separate
 * per-cashier list, so a cashier can have tags without data and data without tags.
 */
using System;
using System.Collections.Generic;

namespace VIGILClient.VPOS.ShiftAnalysis.V2
{
	public class ShiftAnalysisRuleData
	{
		public ShiftAnalysisRule Rule { get; private set; }

		Dictionary<string, int> occurrencesByCashier = new Dictionary<string, int>();
		Dictionary<string, double> totalValueByCashier = new Dictionary<string, double>();
		Dictionary<string, List<string>> tagDatesByCashier = new Dictionary<string, List<string>>();

		public ShiftAnalysisRuleData(ShiftAnalysisRule rule)
		{
			Rule = rule;
		}

		/// <summary>
		/// Only data added through AddData counts; tag dates alone leave the object empty.
		/// </summary>
		public bool IsEmpty()
		{
			return occurrencesByCashier.Count == 0;
		}

		public void AddData(string cashier, double value)
		{
			// The first value for a cashier seeds both totals at zero, so the two dictionaries
			// always hold the same keys.
			if (!HasData(cashier))
			{
				occurrencesByCashier[cashier] = 0;
				totalValueByCashier[cashier] = 0;
			}
			occurrencesByCashier[cashier] += 1;
			totalValueByCashier[cashier] += value;
		}

		public void AddTagDate(string cashier, string date)
		{		
			if (!tagDatesByCashier.ContainsKey(cashier))
			{
				tagDatesByCashier[cashier] = new List<string>();
			}
			tagDatesByCashier[cashier].Add(date);
		}

		/// <summary>
		/// For a known cashier this returns the stored list, so changes made to it are kept; any
		/// other cashier gets a new empty list that is not stored.
		/// </summary>
		public List<string> GetTagDates(string cashier)
		{
			if (tagDatesByCashier.ContainsKey(cashier))
			{
				return tagDatesByCashier[cashier];
			}

			return new List<string>();
		}

		public int GetTagCount(string cashier)
		{
			return GetTagDates(cashier).Count;
		}

		/// <summary>
		/// Unknown cashiers give 0, and the result is made positive: values -3 and -2 give 5 with
		/// TotalValue and 2.5 with AverageValue. The average cannot divide by zero, because a known
		/// cashier has at least one occurrence.
		/// </summary>
		public double GetData(string cashier)
		{
			double data = 0;
			if (HasData(cashier))
			{
				switch (Rule.CountType)
				{
					case ShiftAnalysisRule.EnumCountType.Occurrences:
						data = occurrencesByCashier[cashier];
						break;
					case ShiftAnalysisRule.EnumCountType.TotalValue:
						data = totalValueByCashier[cashier];
						break;
					case ShiftAnalysisRule.EnumCountType.AverageValue:
						data = totalValueByCashier[cashier] / occurrencesByCashier[cashier];
						break;
				}
			}
			return Math.Abs(data);
		}

		/// <summary>
		/// These are standard .NET numeric formats: whole numbers for counts and currency for
		/// totals and averages. Any other CountType gets an empty format.
		/// </summary>
		public string GetDataStringFormat()
		{
			switch (Rule.CountType)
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
			return this.occurrencesByCashier.ContainsKey(cashier);
		}
	}
}
