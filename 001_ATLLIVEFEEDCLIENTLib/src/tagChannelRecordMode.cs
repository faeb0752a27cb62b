/*
 * Mirrors eChannelRecordMode value for value, so a cast between the two keeps each member's name.
 */
namespace ATLLIVEFEEDCLIENTLib
{
	// Enumerator: tagChannelRecordMode
	public enum tagChannelRecordMode : int
	{
		eConstant = 0,
		eMotion = 1,
		eAlarm = 2,
		eSchedule = 3
	}
}
