namespace TelreRex
{
    /// <summary>
    /// The kind of volume a destination is on, numbered as DriveInfo.DriveType (and Windows'
    /// GetDriveType) number them, so Utils.GetDriveType can return either.
    /// </summary>
    public enum DestinationDriveType
    {
        ePathInvalid = 1,
        ddtRemovableDrive = 2,
        ddtHardDrive = 3,
        eNetwork = 4,
        eREMOTE_EXPORT = 4,
        eCDR_DVDR = 5,
        /// <summary>A cloud storage destination, which no drive type of Windows names.</summary>
        eDriveCloud = 7,
    }
}
