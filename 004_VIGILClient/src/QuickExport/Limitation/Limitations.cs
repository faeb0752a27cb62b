namespace VIGILClient.QuickExport.Limitation
{
    /// <summary>
    /// The space rules of a quick export: how much free space a drive must keep, and how much of
    /// a media's free space the export may plan to fill.
    /// </summary>
    internal static class Limitations
    {
        /// <summary>
        /// A drive with this much free space or less is refused (100 MB, the margin within which
        /// the size checker's searches settle on a media's content).
        /// </summary>
        public const long MinmumAvailableSpaceRequired = 100L * 1024 * 1024;

        /// <summary>
        /// The part of the free bytes the content may take: the DV Player files that go on the
        /// media and the required minimum are kept aside. Never negative.
        /// </summary>
        public static long Calbriate2EstAvailabeSpace(long availableFreeBytes)
        {
            return System.Math.Max(0, availableFreeBytes - DvPlayerInstallationInfo.DvPlayerFilesByteSize - MinmumAvailableSpaceRequired);
        }
    }
}
