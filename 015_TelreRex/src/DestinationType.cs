namespace TelreRex
{
    /// <summary>
    /// What a destination is used for, stored as its number under "Type". Video data drives are 0;
    /// types from eDataRecorder up are left out unless deactivated drives are asked for.
    /// </summary>
    public enum DestinationType
    {
        eVideoDataDrive = 0,
        eExportDrive = 1,
        eExportDefaultDrive = 2,
        eExportSilentSendDrive = 3,
        eExportSnapshotDrive = 4,
        eDataRecorder = 5,
        eDeactivatedDrive = 6,
        dtCloud = 7,
    }
}
