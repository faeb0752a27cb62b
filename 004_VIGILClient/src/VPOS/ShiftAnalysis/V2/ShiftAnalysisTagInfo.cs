/*
 * Holds one tag record for a cashier, rule and date. ShiftAnalysisHelper fills it from the server
 * and raises Updated through FireUpdated after a successful save.
 */
using System;

namespace VIGILClient.VPOS.ShiftAnalysis.V2
{
	public class ShiftAnalysisTagInfo
	{
		public event EventHandler Updated;

		public string RuleId { get; set; }
		
		public string RuleName { get; set; }
		
		public string Cashier { get; set; }

		public DateTime TagDate { get; set; }

		public bool Acknowledged { get; set; }

		public string Notes { get; set; }

		public long PosIdx { get; set; }

		public string EventFlagId { get; set; }

		public void FireUpdated()
		{
			if (Updated != null)
			{
				Updated(this, new EventArgs());
			}
		}
	}
}
