/*
 * Mirrors eChannelRecordStatus value for value, 99 included, so casts between them keep member
 * names.
 */
namespace ATLLIVEFEEDCLIENTLib
{
	// Enumerator: tagChannelRecordStatus
	public enum tagChannelRecordStatus : int
	{
		eNoRecording = 0,
		eRecording = 1,
		ePostRecording = 2,
		eFollowing = 3,
		eIndeterminate = 99
	}
}
