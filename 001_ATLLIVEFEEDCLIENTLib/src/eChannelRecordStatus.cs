/*
 * Recording states read from LiveFeedClass.RecordStatus; values 0 to 3 are contiguous and
 * eIndeterminate sits apart at 99.
 */
using System;
using System.Runtime.InteropServices;

namespace ATLLIVEFEEDCLIENTLib
{

	// Enumerator: eChannelRecordStatus
	[Guid("0B7B9BF3-E656-4EB4-A09E-E1F52D63F3C2")]
	public enum eChannelRecordStatus : int
	{
		eNoRecording = 0,
		eRecording = 1,
		ePostRecording = 2,
		eFollowing = 3,
		eIndeterminate = 99
	}
}
