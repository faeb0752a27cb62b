// Stand-in for the client's image resources (a resx the first commit doesn't hold): every image
// a 004 file reads, each a blank placeholder of its size; no art ships with this build. The POS
// HTML report's default template and style sheet are here too, in their plainest form.
using System.Drawing;

namespace App.Resources
{
    /// <summary>
    /// Every property builds a new object on each read and nothing is cached, so two reads of the
    /// same name give two distinct images and the reader holds the only reference to what it gets.
    /// All of them are 16 by 16 pixels except the names ending in 24, which are 24 by 24.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Makes a square bitmap, width and height both equal to size, in the default 32-bit ARGB
        /// pixel format of this Bitmap constructor. Worked example: Blank(24) gives 24 × 24 = 576
        /// pixels at 4 bytes each, 2304 bytes of pixel data, and Blank(16) gives 256 pixels, 1024
        /// bytes. The Bitmap constructor throws for a size of zero or less; the properties here
        /// pass only 16 or 24.
        /// </summary>
        private static Bitmap Blank(int size) => new Bitmap(size, size);

        /// <summary>
        /// Builds the icon in two steps: GetHicon turns a 16-by-16 bitmap from Blank into a Windows
        /// icon handle, and Icon.FromHandle wraps that handle in an Icon. The bitmap is used only
        /// as the source of the handle.
        /// </summary>
        private static Icon BlankIcon() => Icon.FromHandle(Blank(16).GetHicon());

        /// <summary>
        /// These are the only two members typed Icon; every other image here is a Bitmap, so a
        /// caller that needs an Icon can take only these two.
        /// </summary>
        internal static Icon ManageLockedFootage => BlankIcon();
        internal static Icon ManageRestrictedFootage => BlankIcon();
        /// <summary>
        /// From here to the end of the image list every member is a Bitmap. Reading any of them
        /// allocates a new GDI+ bitmap, so reading a property inside a loop or a paint handler
        /// allocates on every pass.
        /// </summary>
        internal static Bitmap AcknowledgePage_16 => Blank(16);
        internal static Bitmap BMP1_16 => Blank(16);
        internal static Bitmap BandwidthTestOrangeWarning => Blank(16);
        internal static Bitmap BandwidthTestYellowOK => Blank(16);
        internal static Bitmap Camera2_162 => Blank(16);
        internal static Bitmap ClearAllAcknowledged_16 => Blank(16);
        internal static Bitmap ClearPageAcknowledged1_16 => Blank(16);
        /// <summary>
        /// Like every image here, these hold a single frame, so code that steps through the frames
        /// of an animation finds just one.
        /// </summary>
        internal static Bitmap DiskCacheAutoCachingAnimation => Blank(16);
        internal static Bitmap DiskCacheManualCachingAnimation => Blank(16);
        internal static Bitmap DiskCache_Caching => Blank(16);
        internal static Bitmap DiskCache_Enabled => Blank(16);
        internal static Bitmap Email_16 => Blank(16);
        internal static Bitmap FullScreen_16 => Blank(16);
        internal static Bitmap GarbeniaDoorClosedGray16 => Blank(16);
        /// <summary>
        /// Each 24-by-24 image in this family has a 16-by-16 partner whose name has 16 in place of
        /// 24, so a caller can pick the size by suffix.
        /// </summary>
        internal static Bitmap GarbeniaDoorClosedGray24 => Blank(24);
        internal static Bitmap GarbeniaDoorClosedGreen16 => Blank(16);
        internal static Bitmap GarbeniaDoorClosedGreen24 => Blank(24);
        /// <summary>
        /// This is the only member of the door family with no size suffix. It is 16 by 16 like
        /// GarbeniaDoorClosedRed16, but each read still returns its own separate bitmap.
        /// </summary>
        internal static Bitmap GarbeniaDoorClosedRed => Blank(16);
        internal static Bitmap GarbeniaDoorClosedRed16 => Blank(16);
        internal static Bitmap GarbeniaDoorClosedRed24 => Blank(24);
        internal static Bitmap GarbeniaDoorOpenBlue16 => Blank(16);
        internal static Bitmap GarbeniaDoorOpenBlue24 => Blank(24);
        internal static Bitmap GarbeniaDoorOpenRed16 => Blank(16);
        internal static Bitmap GarbeniaDoorOpenRed24 => Blank(24);
        internal static Bitmap GarbeniaDoorOpenYellow16 => Blank(16);
        internal static Bitmap GarbeniaDoorOpenYellow24 => Blank(24);
        /// <summary>
        /// Unlike ManageLockedFootage and ManageRestrictedFootage, which return Icon, these two
        /// return Bitmap; both kinds are 16 by 16.
        /// </summary>
        internal static Bitmap ManageLockedVideo => Blank(16);
        internal static Bitmap ManageRestrictedVideo => Blank(16);
        internal static Bitmap OSD_16 => Blank(16);
        internal static Bitmap POS_16 => Blank(16);
        internal static Bitmap Report_16 => Blank(16);
        internal static Bitmap ScrubBroken => Blank(16);
        internal static Bitmap ScrubLoading => Blank(16);
        internal static Bitmap SwitchStatusnml_16 => Blank(16);
        internal static Bitmap ThumbnailBrowser_16 => Blank(16);
        internal static Bitmap V_POS_report__16 => Blank(16);
        internal static Bitmap ZoomIn_16 => Blank(16);
        internal static Bitmap ZoomOut_16 => Blank(16);
        /// <summary>
        /// From here on the names begin in lower case. C# names are case-sensitive, so a reference
        /// must match each spelling exactly, including doubled underscores such as the ones in
        /// first_frame_s__16.
        /// </summary>
        internal static Bitmap acknowledge_16 => Blank(16);
        internal static Bitmap acknowledgeall_16 => Blank(16);
        internal static Bitmap add_16 => Blank(16);
        internal static Bitmap add_blue_16 => Blank(16);
        internal static Bitmap addmerge_16 => Blank(16);
        internal static Bitmap allfootage_16 => Blank(16);
        internal static Bitmap audio_16 => Blank(16);
        internal static Bitmap auditlogviewer_16 => Blank(16);
        internal static Bitmap automap2_16 => Blank(16);
        internal static Bitmap beforeTest => Blank(16);
        internal static Bitmap blue_wrench => Blank(16);
        internal static Bitmap brightness_16 => Blank(16);
        internal static Bitmap camera_16 => Blank(16);
        internal static Bitmap check => Blank(16);
        internal static Bitmap clear_16 => Blank(16);
        internal static Bitmap clearfield => Blank(16);
        internal static Bitmap collapse_black_16 => Blank(16);
        internal static Bitmap cpuusage_16 => Blank(16);
        internal static Bitmap date_16 => Blank(16);
        internal static Bitmap delete => Blank(16);
        internal static Bitmap details_16 => Blank(16);
        internal static Bitmap diaplay_16 => Blank(16);
        internal static Bitmap down_16 => Blank(16);
        internal static Bitmap easyexport_16 => Blank(16);
        internal static Bitmap edit_16 => Blank(16);
        internal static Bitmap end_16 => Blank(16);
        internal static Bitmap error => Blank(16);
        internal static Bitmap events_16 => Blank(16);
        internal static Bitmap expand_black_16 => Blank(16);
        internal static Bitmap export_16 => Blank(16);
        internal static Bitmap exportingto_16 => Blank(16);
        internal static Bitmap exports_16 => Blank(16);
        internal static Bitmap fast_forward_16 => Blank(16);
        internal static Bitmap fast_rewind_16 => Blank(16);
        internal static Bitmap first_frame_16 => Blank(16);
        internal static Bitmap first_frame_s__16 => Blank(16);
        internal static Bitmap frame_advance_16 => Blank(16);
        internal static Bitmap frame_reverse_16 => Blank(16);
        internal static Bitmap import_16 => Blank(16);
        internal static Bitmap last_frame_16 => Blank(16);
        internal static Bitmap last_frame_s__16 => Blank(16);
        internal static Bitmap liveviewer_16 => Blank(16);
        internal static Bitmap loadselected_16 => Blank(16);
        internal static Bitmap login_16 => Blank(16);
        internal static Bitmap next_16 => Blank(16);
        internal static Bitmap other_16 => Blank(16);
        internal static Bitmap pause_16 => Blank(16);
        internal static Bitmap play_16 => Blank(16);
        internal static Bitmap play_s__16 => Blank(16);
        internal static Bitmap playback_16 => Blank(16);
        internal static Bitmap prev_16 => Blank(16);
        internal static Bitmap print_16 => Blank(16);
        internal static Bitmap rapaid_stream_16 => Blank(16);
        internal static Bitmap receipt_16 => Blank(16);
        /// <summary>
        /// record_disabled and record_enabled are separate members, and each read of either gives a
        /// new bitmap. Comparing returned objects by reference therefore never finds them equal,
        /// even for two reads of the same name.
        /// </summary>
        internal static Bitmap record_disabled => Blank(16);
        internal static Bitmap record_enabled => Blank(16);
        internal static Bitmap refresh_16 => Blank(16);
        internal static Bitmap relay_16 => Blank(16);
        internal static Bitmap reset_16 => Blank(16);
        internal static Bitmap reverse_16 => Blank(16);
        internal static Bitmap reverse_s__16 => Blank(16);
        internal static Bitmap run_16 => Blank(16);
        internal static Bitmap saveasaview_16 => Blank(16);
        internal static Bitmap search_16 => Blank(16);
        internal static Bitmap showall_16_73 => Blank(16);
        internal static Bitmap smartsearch_16 => Blank(16);
        internal static Bitmap start_16 => Blank(16);
        internal static Bitmap synchronized_16 => Blank(16);
        internal static Bitmap tabular_16 => Blank(16);
        internal static Bitmap tag_16 => Blank(16);
        internal static Bitmap testing => Blank(16);
        internal static Bitmap testingBackground => Blank(16);
        internal static Bitmap thumbnail => Blank(16);
        internal static Bitmap time_16 => Blank(16);
        internal static Bitmap up_16 => Blank(16);
        internal static Bitmap useraudit_16 => Blank(16);
        internal static Bitmap vedioanalytics_16 => Blank(16);
        internal static Bitmap videorestricted => Blank(16);
        internal static Bitmap view_16 => Blank(16);
        internal static Bitmap views_16 => Blank(16);
        internal static Bitmap visual_16 => Blank(16);
        /// <summary>
        /// This is the last image property. DefaultTemplate, which follows, is joined from its
        /// lines on each read, with \r\n between lines and none after the last.
        /// </summary>
        internal static Bitmap zoom_16 => Blank(16);

        /// <summary>
        /// The POS HTML report's page when no custom template is set: each line holding a field
        /// comment (POSHTMLReporter's @ names) is replaced by that field.
        /// </summary>
        internal static string DefaultTemplate => string.Join("\r\n",
            "<html>",
            "<head>",
            "<!-- @ContentType -->",
            "<!-- @StyleSheet -->",
            "</head>",
            "<!-- @DocumentBodyBegin -->",
            "<h2>",
            "<!-- @ReportTitle -->",
            "</h2>",
            "<p>",
            "<!-- @LabelSiteName -->",
            "<!-- @LabelSiteLocation -->",
            "<!-- @LabelSiteContact -->",
            "<!-- @LabelPhone -->",
            "<!-- @LabelServerAddress -->",
            "<!-- @LabelServerIP -->",
            "<!-- @LabelCamera -->",
            "<!-- @LabelTimeStamp -->",
            "<!-- @LabelAlarmIdx -->",
            "<!-- @LabelExceptionName -->",
            "<!-- @LabelAlarmFlag -->",
            "<!-- @LabelAlarmNotes -->",
            "<!-- @LabelTotalRecords -->",
            "</p>",
            "<!-- @DataTable -->",
            "<p>",
            "<!-- @LabelReportGeneratedOn -->",
            "<!-- @DateTimeStamp -->",
            "</p>",
            "</body>",
            "</html>");

        /// <summary>The style sheet the default template takes.</summary>
        internal static string DefaultStyle => "body { font-family: Arial, Helvetica, sans-serif; font-size: 8pt; }\r\nh2 { font-size: 12pt; }\r\ntd { padding: 2px 4px; }\r\n";
    }
}
