namespace VIGILClient.QuickExport
{
    /// <summary>
    /// Unknown is 0, so a default value means no mode was chosen.
    /// </summary>
    public enum ExportMode
    {
        /// <summary>Undefined state.</summary>
        Unknown = 0, 

        /// <summary><para>In this mode, there will always be a clip with the last frame being the timestamp you see on the calendar region.</para>
        /// <para>The export software will calculate the number of CD-R/DVD discs needed (max 2 discs), and then calculate the required start time of each clip, to meet the requirement.</para></summary>
        FillTheMediaFromEndTime = 1, 
        
        /// <summary><para>In this mode, the clips as specified by the marked periods (and can also specify the resolution) are exported.</para>
        /// <para>If the clips totally exceed the capacity of a DVD-R, files are split into 2 DVD-R discs automatically.</para>
        /// <para>On this mode, no changes to the exporting speed and frame rate is made.</para></summary>
        OneAfterAnotherWithDifferentSize
    }
}
