/*
 * Recording modes read from LiveFeedClass.RecordMode; default(eChannelRecordMode) is eConstant,
 * value 0.
 */
using System;
using System.Runtime.InteropServices;

namespace ATLLIVEFEEDCLIENTLib
{

	// Enumerator: eChannelRecordMode
	[Guid("0221C8C1-424D-4F79-A413-91C765EA1CD1")]
	public enum eChannelRecordMode : int
	{
		eConstant = 0,
		eMotion = 1,
		eAlarm = 2,
		eSchedule = 3
	}
}
