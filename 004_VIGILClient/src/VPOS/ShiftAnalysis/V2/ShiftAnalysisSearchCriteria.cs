/*
 * Turns item, value, quantity and code filters into one SQL condition string. The parts are joined
 * with AND, or with OR when FilterOr is set. Unset filters add nothing, and IsEmpty is true when
 * no part was produced.
 */
using System.Collections.Generic;
using System.Globalization;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.VPOS.ShiftAnalysis.V2
{
	public class ShiftAnalysisSearchCriteria
	{
		// item filters
		public string Item { get; set; }

		public bool ItemCaseSensitive { get; set; }

		public double ValueNum { get; set; }

		public double ValueNumMax { get; set; }

		public CGlobals.EnumPriceCompareType ValueCompareType { get; set; }

		public bool WholeValue { get; set; }

		public double Quantity { get; set; }

		public CGlobals.EnumPriceCompareType QuantityCompareType { get; set; }

		public string Code { get; set; }



		// filter mode
		public bool FilterOr { get; set; }

		public string GetSqlFilter()
		{
			List<string> myFilterToken = new List<string>();

			if (!string.IsNullOrEmpty(Item))
			{
				// These are SQL Server's case-sensitive and case-insensitive Latin1 collations.
				// The collation is spliced in only where the converted text contains "item LIKE".
				string caseSensitive = ItemCaseSensitive ? "Latin1_General_CS_AS" : "Latin1_General_CI_AS";
				string sql = (new CVPOSSQLCmdTransfer()).ExtractFullSQLString(Item, "item");
				
				// a bit messy override, but will do to get case-sensitive search only on the LIKE filter
				sql = sql.Replace("item LIKE", string.Format("item COLLATE {0} LIKE", caseSensitive));
				sql.Replace("'", "''");
				
				myFilterToken.Add(string.Format("({0})", sql));
			}
			// Numbers use the invariant culture, so the decimal point is always a dot. eBetween
			// with 1.5 and 10 gives "value_num BETWEEN 1.5 AND 10", and eGreaterOrEqual with 5
			// gives "value_num >= 5".
			if (ValueCompareType != CGlobals.EnumPriceCompareType.eCompareNone)
			{
				if (ValueCompareType == CGlobals.EnumPriceCompareType.eBetween)
				{
					myFilterToken.Add(string.Format(CultureInfo.InvariantCulture, "value_num BETWEEN {0} AND {1}", ValueNum, ValueNumMax));
				}
				else
				{
					myFilterToken.Add(string.Format(CultureInfo.InvariantCulture, "value_num {0} {1}", GetComparisionOperator(ValueCompareType), ValueNum));
				}				
			}
			if (WholeValue)
			{
				myFilterToken.Add(string.Format("value_num = FLOOR(value_num)"));
			}
			if (QuantityCompareType != CGlobals.EnumPriceCompareType.eCompareNone)
			{
				myFilterToken.Add(string.Format(CultureInfo.InvariantCulture, "quantity {0} {1}", GetComparisionOperator(QuantityCompareType), Quantity));
			}
			if (!string.IsNullOrEmpty(Code))
			{
				// Single quotes in Code are doubled, and the value is sent as a Unicode literal.
				myFilterToken.Add(string.Format("value_char = N'{0}'", Code.Replace("'", "''")));
			}

			// With value >= 5 and WholeValue set, the result is "value_num >= 5 AND value_num =
			// FLOOR(value_num)", or the same parts joined by OR.
			return string.Join(string.Format(" {0} ", FilterOr ? "OR" : "AND"), myFilterToken.ToArray());
		}

		public bool IsEmpty()
		{
			return string.IsNullOrEmpty(GetSqlFilter());
		}

		/// <summary>
		/// Maps the comparison kinds to SQL operators; any other value, eBetween included, gives an
		/// empty string.
		/// </summary>
		private string GetComparisionOperator(CGlobals.EnumPriceCompareType type)
		{
			switch (type)
			{
				case CGlobals.EnumPriceCompareType.eGreaterOrEqual:
					return ">=";
				case CGlobals.EnumPriceCompareType.eEqualTo:
					return "=";
				case CGlobals.EnumPriceCompareType.eLessOrEqual:
					return "<=";
				case CGlobals.EnumPriceCompareType.eStrictlyGreater:
					return ">";
				case CGlobals.EnumPriceCompareType.eStrictlyLess:
					return "<";
			}
			return "";
		}
	}
}
