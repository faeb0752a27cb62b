/*
 * Holds a named, colored event flag; FlagColorCode turns FlagColor into a #RRGGBB string for
 * requests and XML and parses such a string back.
 */
using System.Drawing;

namespace VIGILClient.VPOS.ShiftAnalysis.V2
{
	public class ShiftAnalysisEventFlag
	{
		public string Id { get; set; }

		public string FlagName { get; set; }

		public Color FlagColor { get; set; }

		public string FlagColorCode
		{
			get 
			{
				return string.Format("#{0:X2}{1:X2}{2:X2}", FlagColor.R, FlagColor.G, FlagColor.B);
			}

			set
			{
				// A value that ColorTranslator.FromHtml rejects is ignored, so FlagColor keeps its
				// previous color.
				try
				{
					FlagColor = ColorTranslator.FromHtml(value);
				}
				catch { }
			}
		}

		public ShiftAnalysisEventFlag Clone() 
		{ 
			return new ShiftAnalysisEventFlag() { Id = Id, FlagName = FlagName, FlagColor = FlagColor }; 
		}
		
		public override string ToString()
		{
			return FlagName;
		}
	}
}
