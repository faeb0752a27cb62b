/*
 * Holds one alarm flag's name, colour value, index and e-mail settings, with the copy and
 * comparison CVPOSSettings uses to clone and dirty-check its flag list.
 */
namespace VIGILClient.VPOS
{
	public class VPOSAlarmFlag
	{
		public VPOSAlarmFlag()
		{
		}

		#region Methods

		public VPOSAlarmFlag Clone()
		{
			return new VPOSAlarmFlag()
			{
				FlagName = FlagName,
				FlagColor = FlagColor,
				FlagIndex = FlagIndex,
				EmailEnabled = EmailEnabled,
				EmailRecipients = EmailRecipients,
			};
		}

		/// <summary>
		/// Compares all five fields. f must be non-null. This is an overload rather than an
		/// override of object.Equals, so only calls typed as VPOSAlarmFlag reach it.
		/// </summary>
		public bool Equals(VPOSAlarmFlag f)
		{
			return f.FlagName == FlagName &&
				f.FlagColor == FlagColor &&
				f.FlagIndex == FlagIndex &&
				f.EmailEnabled == EmailEnabled &&
				f.EmailRecipients == EmailRecipients;
		}

		public override string ToString()
		{
			return FlagName;
		}
		#endregion

		#region Fields

		public string FlagName = "";
		public int FlagColor = 8405184;
		public int FlagIndex = -1;
		public bool EmailEnabled;
		public string EmailRecipients = "";
		#endregion
	}
}
