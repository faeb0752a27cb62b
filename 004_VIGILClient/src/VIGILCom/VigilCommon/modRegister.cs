/*
 * Converts between licensable module description texts and numeric module IDs, and holds version
 * numbers and GUID-formatted register parameter strings. The description constants are both the
 * text that GetRegisterModuleString returns and the case labels that GetRegisterModuleID matches.
 * The ID constants are the case labels of GetRegisterModuleString. Both switches cover the same 44
 * pairs, so turning a description into an ID and back yields the same text.
 * GetRegisterModuleDescritions hands out 42 of those texts in a fixed order. The class keeps no
 * mutable state, so its methods can be called in any order.
 */
using System.Collections.Generic;

namespace VIGILClient.VIGILCom.VigilCommon
{
    #region Register

    /// <summary>
    /// No access modifier is given, so the class is internal and only code in the same assembly can
    /// reach it; it holds only constants and lookups that read them.
    /// </summary>
    static class modRegister
    {
        /// <summary>
        /// Each description doubles as a case label in GetRegisterModuleID, so a lookup succeeds
        /// only on an exact match, including case and spacing. Editing a string here changes both
        /// the text GetRegisterModuleString returns and the text GetRegisterModuleID accepts.
        /// </summary>
        public const string VIGIL_DVR_BASE_MODULE_DESCRIPTION = "VIGIL DVR Base Module";
        public const string POS_MODULE_DESCRIPTION = "Point of Sale Module";
        public const string HEALTH_MONITOR_MODULE_DESCRIPTION = "Health Monitor Module";
        public const string ADVANCED_ALARM_HANDLING_MODULE_DESCRIPTION = "Advanced Alarm Handling Module";
        public const string CAMERA_CONTROL_MODULE_DESCRIPTION = "Camera Control Module";
        public const string JOYSTICK_MODULE_DESCRIPTION = "Joystick Module";
        public const string AUDIO_MODULE_DESCRIPTION = "Audio Module";

        public const string EXTEND_TRIAL_PERIOD = "Extend Trial Period";
        public const string SANYO_DVR_DESCRIPTION = "Sanyo DVR";
        public const string HD_VIEWER_DESCRIPTION = "VIGIL HD Viewer";
        public const string SPECIAL_FEATURE_1_DESCRIPTION = "Special Feature 1";
        /// <summary>
        /// Lookups go by the string value, not the constant name, so "Special Feature 2" maps to ID
        /// 2002 and 2002 maps back to "Special Feature 2".
        /// </summary>
        public const string CAR_RENTAL_WEB_DESCRIPTION = "Special Feature 2";
        public const string CAR_RENTAL_ANPR_DESCRIPTION = "ANPR Utility";
        public const string TRENDS_VCM_DESCRIPTION = "VIGIL Trends VCM";
        public const string TRENDS_DVR_DESCRIPTION = "VIGIL Trends DVR";
        public const string PEOPLE_COUNTING_MODULE_DESCRIPTION = "People Counting";
        public const string GATEKEEPER_MODULE_DESCRIPTION = "Gatekeeper";
        public const string GATEKEEPER_VS_MODULE_DESCRIPTION = "Gatekeeper VS";
        public const string VCM_MODULE_DESCRIPTION = "VCM (VIGIL Servers)";
        public const string VCM_MODULE_EXTERNAL_DESCRIPTION = "VCM (Third-party Devices)";
        public const string IP_CAMERAS_MODULE_DESCRIPTION = "Network Cameras";
        public const string AL_CAMERAS_MODULE_DESCRIPTION = "Analog Cameras";
        public const string VFS_MODULE_DESCRIPTION = "VFS";
        public const string VPOS_MODULE_DESCRIPTION = "VPOS";
        public const string VRM_MODULE_DESCRIPTION = "VIGIL VRM";
        public const string VIDEO_ANALYTICS_MODULE_DESCRIPTION = "Video Analytics Module";
        public const string VIGIL_EASY_VIEW = "VIGIL Easy View";
        public const string CLIENT_MONITOIR_OUTPUT_DESCRIPTION = "Client Monitor Output";
        public const string PANO_DEWARPING_MODULE_DESCRIPTION = "360 Dewarping Module";
        public const string HARD_DRIVER_MODULE_DESCRIPTION = "Media Drive Module";
        public const string MONITOR_RELAY_DESCRIPTION = "Monitor Relay";
        public const string HYBRID_CAMERAS_MODULE_DESCRIPTION = "Hybrid Cameras";
        public const string VDS_MODULE_DESCRIPTION = "VIGIL Display Matrix";
        public const string SWEEPLOG_MODULE_DESCRIPTION = "VIGIL Sweep Log";
        public const string THERMAL_COUNTER_DESCRIPTION = "VSX Thermal Counter";
        public const string SERVICE_UPDATE_PLAN_DESCRIPTION = "Service Update Plan";
        public const string RELAY_SERVER_DESCRIPTION = "VIGIL Relay Server";
        public const string VIGIL_EDGE_DEVICE = "VIGIL All-in-One Software";
        public const string CENTRAL_STATION_CHANNEL = "Alarm Station Channel";
        public const string DETECT_MOTION_ON_SUBSTREAM = "Substream Motion Detection";


        /// <summary>
        /// All 44 description strings must stay distinct, because they share one string switch and
        /// the compiler rejects duplicate case labels.
        /// </summary>
        public const string AUDIO_ANALYTICS_IMPACT_AUDIO = "Audio Analytics - Impact Audio";
        public const string AUDIO_ANALYTICS_GLASS_BREAK = "Audio Analytics - Glass Break";
        public const string CAMERA_AS_STANDALONE_PANEL = "Camera as Standalone Panel";
        public const string VIGIL_SDK_MODULE_DESCRIPTION = "VIGIL SDK";
        /// <summary>
        /// IDs are grouped in bands: 1 to 20 here, with no constant for 12. Values must stay
        /// distinct across every band, because each one is a case label in GetRegisterModuleString.
        /// </summary>
        public const int MODULE_VIGIL_BASE_ID = 1;
        public const int MODULE_POS_ID = 2;
        public const int MODULE_HEALTH_MONITOR_ID = 3;
        public const int MODULE_ALARM_HANDLING_ID = 4;
        public const int MODULE_CAMERA_CONTROL_ID = 5;
        public const int MODULE_JOYSTICK_ID = 6;
        public const int MODULE_AUDIO_ID = 7;
        public const int MODULE_PEOPLE_COUNTING_ID = 8;
        public const int MODULE_IP_CAMERAS_ID = 9;
        public const int MODULE_VIDEO_ANALYTICS_ID = 10;
        public const int MODULE_PANO_DEWARPING_ID = 11;
        public const int MODULE_HARD_DRIVER_ID = 13;
        public const int MODULE_AL_CAMERAS_ID = 14;
        public const int MODULE_HYBRID_CAMERAS_ID = 15;
        public const int MODULE_SERVICE_UPDATE_PLAN_ID = 16;
        public const int MODULE_RELAY_SERVER_ID = 17;
        public const int MODULE_CENTRAL_STATION_ID = 18;
        public const int MODULE_VIGIL_SDK_ID = 19;
        public const int MODULE_DETECT_MOTION_ON_SUBSTREAM = 20;

        /// <summary>
        /// This band steps mostly by hundreds from 1000 to 1900, with 1201, 1350 and 1410 placed
        /// between steps; a new ID must not reuse any of these values.
        /// </summary>
        public const int MODULE_EXTEND_TRIAL_ID = 1000;
        public const int MODULE_SANYO_DVR_ID = 1100;
        public const int MODULE_HD_VIEWER_ID = 1200;
        public const int MODULE_MONITOR_RELAY_ID = 1201;
        public const int MODULE_GATEKEEPER_ID = 1300;
        public const int MODULE_VDS_ID = 1350;
        public const int MODULE_VCM_ID = 1400;
        public const int MODULE_VCM_EXTERNAL_ID = 1410;
        public const int MODULE_VPOS_ID = 1500;
        public const int MODULE_VFS_ID = 1600;
        public const int MODULE_EASY_VIEW_ID = 1700;
        public const int MODULE_GATEKEEPER_VS_ID = 1800;
        public const int MODULE_VRM_ID = 1900;

        /// <summary>
        /// 2001 to 2005 are consecutive, and each is paired with exactly one description below.
        /// </summary>
        public const int MODULE_SPECIAL_FEATURE_1_ID = 2001;
        public const int MODULE_CAR_RENTAL_WEB_ID = 2002;
        public const int MODULE_CAR_RENTAL_ANPR_ID = 2003;
        public const int MODULE_TRENDS_VCM_ID = 2004;
        public const int MODULE_TRENDS_DVR_ID = 2005;

        /// <summary>
        /// Single IDs at 3000, 4000 and 5000; like every other ID, each has a case in both lookup
        /// switches.
        /// </summary>
        public const int MODULE_CLIENT_MONITOR_OUTPUT_ID = 3000;
        public const int MODULE_SWEEPLOG_ID = 4000;
        public const int MODULE_THERMAL_COUNTER_ID = 5000;

        /// <summary>
        /// 7000 to 7003 are consecutive and pair with the all-in-one, the two audio analytics and
        /// the standalone panel descriptions.
        /// </summary>
        public const int MODULE_EDGE_DEVICE = 7000;
        public const int MODULE_AA_IMPACT_AUDIO = 7001;
        public const int MODULE_AA_GLASS_BREAK = 7002;
        public const int MODULE_CAMERA_AS_STANDALONE_PANEL = 7003;

        public const string UNINITIALIZED_SERIAL_NUMBER = "";
        /// <summary>
        /// -1 marks a module ID that has not been set. It differs from the 0 that
        /// GetRegisterModuleID returns for unrecognised text, so a caller testing for "no module"
        /// must check whichever value its source produces.
        /// </summary>
        public const int UNINITIALIZED_MODULE_ID = -1;

        public const int REGISTER_MAX_MODULE_VIGIL = 20;
        /// <summary>
        /// VERSION_CURRENT is -1, below the numbered versions 14 to 60, so it cannot equal any of
        /// them.
        /// </summary>
        public const int VERSION_CURRENT = -1;
        public const int VERSION_V14 = 14;
        public const int VERSION_V30 = 30;
        public const int VERSION_V40 = 40;
        public const int VERSION_V43 = 43;
        public const int VERSION_V50 = 50;
        public const int VERSION_V60 = 60;

        /// <summary>
        /// GUID-formatted constant strings, one for each register parameter name; keep their
        /// characters exactly as written.
        /// </summary>
        public const string REGISTER_REGISTER_PARM = "3844D61E-8BAD-4386-B3E0-C84F797211A5";
        public const string REGISTER_ISREGISTERED_PARM = "19A77CD7-63EE-456c-8F1E-DBAE2A86EE8D";
        public const string REGISTER_DAYLEFT_PARM = "EF7221CC-8298-492f-8B5D-91D2CFC8981E";
        public const string REGISTER_GENERATEKEY_PARM = "1A7745BE-8002-4506-8015-5887802BB48C";
        public const string REGISTER_GETLICENSECOUNT_PARM = "F44E3DE8-9DAB-476c-B711-C28D891B5197";
        public const string REGISTER_UNREGISTER_PARM = "28D45C5E-ADE6-47ff-975F-C2324AE9F4B0";
        public const string REGISTER_ADDRESSLIST_PARM = "B34E46B3-BA49-45ee-B202-7A660B9AC084";

        /// <summary>
        /// Returns 42 of the 44 description constants. The Video Analytics and Relay Server texts
        /// are not in this array, although both lookup methods still handle them. The order follows
        /// the initializer, not ID order: Health Monitor (ID 3) comes after Audio (ID 7), and
        /// Monitor Relay (ID 1201) comes after Analog Cameras (ID 14).
        /// </summary>
        internal static string[] GetRegisterModuleDescritions()
        {
            // A new List and a new array are built on every call, so a caller may sort or
            // overwrite the returned array without affecting later callers. ToArray keeps the
            // initializer's order.
            return new List<string>
            {
                VIGIL_DVR_BASE_MODULE_DESCRIPTION,
                POS_MODULE_DESCRIPTION,
                ADVANCED_ALARM_HANDLING_MODULE_DESCRIPTION,
                CAMERA_CONTROL_MODULE_DESCRIPTION,
                JOYSTICK_MODULE_DESCRIPTION,
                AUDIO_MODULE_DESCRIPTION,
                HEALTH_MONITOR_MODULE_DESCRIPTION,
                EXTEND_TRIAL_PERIOD,
                SANYO_DVR_DESCRIPTION,
                HD_VIEWER_DESCRIPTION,
                SPECIAL_FEATURE_1_DESCRIPTION,
                PEOPLE_COUNTING_MODULE_DESCRIPTION,
                GATEKEEPER_MODULE_DESCRIPTION,
                VCM_MODULE_DESCRIPTION,
                VCM_MODULE_EXTERNAL_DESCRIPTION,
                IP_CAMERAS_MODULE_DESCRIPTION,
                VFS_MODULE_DESCRIPTION,
                VPOS_MODULE_DESCRIPTION,
                VIGIL_EASY_VIEW,
                CLIENT_MONITOIR_OUTPUT_DESCRIPTION,
                GATEKEEPER_VS_MODULE_DESCRIPTION,
                PANO_DEWARPING_MODULE_DESCRIPTION,
                VRM_MODULE_DESCRIPTION,
                HARD_DRIVER_MODULE_DESCRIPTION,
                AL_CAMERAS_MODULE_DESCRIPTION,
                MONITOR_RELAY_DESCRIPTION,
                HYBRID_CAMERAS_MODULE_DESCRIPTION,
                VDS_MODULE_DESCRIPTION,
                SWEEPLOG_MODULE_DESCRIPTION,
                THERMAL_COUNTER_DESCRIPTION,
                CAR_RENTAL_WEB_DESCRIPTION,
                CAR_RENTAL_ANPR_DESCRIPTION,
                TRENDS_VCM_DESCRIPTION,
                TRENDS_DVR_DESCRIPTION,
                SERVICE_UPDATE_PLAN_DESCRIPTION,
                VIGIL_EDGE_DEVICE,
                CENTRAL_STATION_CHANNEL,
                DETECT_MOTION_ON_SUBSTREAM,
                AUDIO_ANALYTICS_IMPACT_AUDIO,
                AUDIO_ANALYTICS_GLASS_BREAK,
                CAMERA_AS_STANDALONE_PANEL,
                VIGIL_SDK_MODULE_DESCRIPTION
            }.ToArray();
        }
        /// <summary>
        /// Maps a description to its module ID by exact text. For example, "Audio Module" gives 7,
        /// "VCM (Third-party Devices)" gives 1410 and "Special Feature 2" gives 2002. A new module
        /// needs a case here and a matching case in GetRegisterModuleString, or the round trip
        /// between the two fails for it. To be listed, it also needs an entry in
        /// GetRegisterModuleDescritions.
        /// </summary>
        internal static int GetRegisterModuleID(string sDescription)
        {
            // 0 is the result whenever no case matches, and 0 is not the ID of any module. It is
            // also not UNINITIALIZED_MODULE_ID (-1), so the two "no module" markers differ.
            int iModuleID = 0;

            // A C# string switch uses ordinal, case-sensitive equality, so "audio module" or
            // "Audio Module " with a trailing space falls to default. A null argument also falls
            // to default without throwing, and the method then returns 0.
            switch (sDescription)
            {
                case VIGIL_DVR_BASE_MODULE_DESCRIPTION:
                    iModuleID = MODULE_VIGIL_BASE_ID;
                    break;
                case POS_MODULE_DESCRIPTION:
                    iModuleID = MODULE_POS_ID;
                    break;
                case HEALTH_MONITOR_MODULE_DESCRIPTION:
                    iModuleID = MODULE_HEALTH_MONITOR_ID;
                    break;
                case ADVANCED_ALARM_HANDLING_MODULE_DESCRIPTION:
                    iModuleID = MODULE_ALARM_HANDLING_ID;
                    break;
                case CAMERA_CONTROL_MODULE_DESCRIPTION:
                    iModuleID = MODULE_CAMERA_CONTROL_ID;
                    break;
                case JOYSTICK_MODULE_DESCRIPTION:
                    iModuleID = MODULE_JOYSTICK_ID;
                    break;
                case AUDIO_MODULE_DESCRIPTION:
                    iModuleID = MODULE_AUDIO_ID;
                    break;
                case EXTEND_TRIAL_PERIOD:
                    iModuleID = MODULE_EXTEND_TRIAL_ID;
                    break;
                case SANYO_DVR_DESCRIPTION:
                    iModuleID = MODULE_SANYO_DVR_ID;
                    break;
                case HD_VIEWER_DESCRIPTION:
                    iModuleID = MODULE_HD_VIEWER_ID;
                    break;
                case MONITOR_RELAY_DESCRIPTION:
                    iModuleID = MODULE_MONITOR_RELAY_ID;
                    break;
                case SPECIAL_FEATURE_1_DESCRIPTION:
                    iModuleID = MODULE_SPECIAL_FEATURE_1_ID;
                    break;
                case CAR_RENTAL_WEB_DESCRIPTION:
                    iModuleID = MODULE_CAR_RENTAL_WEB_ID;
                    break;
                case CAR_RENTAL_ANPR_DESCRIPTION:
                    iModuleID = MODULE_CAR_RENTAL_ANPR_ID;
                    break;
                case PEOPLE_COUNTING_MODULE_DESCRIPTION:
                    iModuleID = MODULE_PEOPLE_COUNTING_ID;
                    break;
                case GATEKEEPER_MODULE_DESCRIPTION:
                    iModuleID = MODULE_GATEKEEPER_ID;
                    break;
                case GATEKEEPER_VS_MODULE_DESCRIPTION:
                    iModuleID = MODULE_GATEKEEPER_VS_ID;
                    break;
                case VCM_MODULE_DESCRIPTION:
                    iModuleID = MODULE_VCM_ID;
                    break;
                case VCM_MODULE_EXTERNAL_DESCRIPTION:
                    iModuleID = MODULE_VCM_EXTERNAL_ID;
                    break;
                case IP_CAMERAS_MODULE_DESCRIPTION:
                    iModuleID = MODULE_IP_CAMERAS_ID;
                    break;
                case VFS_MODULE_DESCRIPTION:
                    iModuleID = MODULE_VFS_ID;
                    break;
                case VPOS_MODULE_DESCRIPTION:
                    iModuleID = MODULE_VPOS_ID;
                    break;
                // Video Analytics resolves to 10 here even though GetRegisterModuleDescritions
                // does not offer it, so text from that array never reaches this case.
                case VIDEO_ANALYTICS_MODULE_DESCRIPTION:
                    iModuleID = MODULE_VIDEO_ANALYTICS_ID;
                    break;
                case VIGIL_EASY_VIEW:
                    iModuleID = MODULE_EASY_VIEW_ID;
                    break;
                case CLIENT_MONITOIR_OUTPUT_DESCRIPTION:
                    iModuleID = MODULE_CLIENT_MONITOR_OUTPUT_ID;
                    break;
                case PANO_DEWARPING_MODULE_DESCRIPTION:
                    iModuleID = MODULE_PANO_DEWARPING_ID;
                    break;
                case VRM_MODULE_DESCRIPTION:
                    iModuleID = MODULE_VRM_ID;
                    break;
                case HARD_DRIVER_MODULE_DESCRIPTION:
                    iModuleID = MODULE_HARD_DRIVER_ID;
                    break;
                case AL_CAMERAS_MODULE_DESCRIPTION:
                    iModuleID = MODULE_AL_CAMERAS_ID;
                    break;
                case HYBRID_CAMERAS_MODULE_DESCRIPTION:
                    iModuleID = MODULE_HYBRID_CAMERAS_ID;
                    break;
                case VDS_MODULE_DESCRIPTION:
                    iModuleID = MODULE_VDS_ID;
                    break;
                case SWEEPLOG_MODULE_DESCRIPTION:
                    iModuleID = MODULE_SWEEPLOG_ID;
                    break;
                case THERMAL_COUNTER_DESCRIPTION:
                    iModuleID = MODULE_THERMAL_COUNTER_ID;
                    break;
                case TRENDS_VCM_DESCRIPTION:
                    iModuleID = MODULE_TRENDS_VCM_ID;
                    break;
                case TRENDS_DVR_DESCRIPTION:
                    iModuleID = MODULE_TRENDS_DVR_ID;
                    break;
                case SERVICE_UPDATE_PLAN_DESCRIPTION:
                    iModuleID = MODULE_SERVICE_UPDATE_PLAN_ID;
                    break;
                // Relay Server resolves to 17, although it is also not in the descriptions array.
                case RELAY_SERVER_DESCRIPTION:
                    iModuleID = MODULE_RELAY_SERVER_ID;
                    break;
                case VIGIL_EDGE_DEVICE:
                    iModuleID = MODULE_EDGE_DEVICE;
                    break;
                case CENTRAL_STATION_CHANNEL:
                    iModuleID = MODULE_CENTRAL_STATION_ID;
                    break;
                case DETECT_MOTION_ON_SUBSTREAM:
                    iModuleID = MODULE_DETECT_MOTION_ON_SUBSTREAM;
                    break;
                case AUDIO_ANALYTICS_IMPACT_AUDIO:
                    iModuleID = MODULE_AA_IMPACT_AUDIO;
                    break;
                case AUDIO_ANALYTICS_GLASS_BREAK:
                    iModuleID = MODULE_AA_GLASS_BREAK;
                    break;
                case CAMERA_AS_STANDALONE_PANEL:
                    iModuleID = MODULE_CAMERA_AS_STANDALONE_PANEL;
                    break;
                // Case order has no effect on the result, because every label is distinct; the SDK
                // case is last, yet its ID 19 sits in the low band.
                case VIGIL_SDK_MODULE_DESCRIPTION:
                    iModuleID = MODULE_VIGIL_SDK_ID;
                    break;
                // Unmatched text leaves iModuleID at its starting value.
                default:
                    break;
            }

            return iModuleID;
        }

        /// <summary>
        /// Reverses GetRegisterModuleID: every ID that method can return, apart from 0, maps back
        /// to the same constant. For example, 1201 gives "Monitor Relay" and 7002 gives "Audio
        /// Analytics - Glass Break".
        /// </summary>
        internal static string GetRegisterModuleString(int nID)
        {                   
            // An ID without a case, such as 0, 12 or UNINITIALIZED_MODULE_ID (-1), returns
            // string.Empty rather than null, so callers get a non-null string for every input.
            string sDescription = string.Empty;

            // Integer cases match single values only, so the bands are not ranges: 1202, 2006 and
            // 7004 all fall to default.
            switch (nID)
            {
                case MODULE_VIGIL_BASE_ID:
                    sDescription = VIGIL_DVR_BASE_MODULE_DESCRIPTION;
                    break;
                case MODULE_POS_ID:
                    sDescription = POS_MODULE_DESCRIPTION;
                    break;
                case MODULE_HEALTH_MONITOR_ID:
                    sDescription = HEALTH_MONITOR_MODULE_DESCRIPTION;
                    break;
                case MODULE_ALARM_HANDLING_ID:
                    sDescription = ADVANCED_ALARM_HANDLING_MODULE_DESCRIPTION;
                    break;
                case MODULE_CAMERA_CONTROL_ID:
                    sDescription = CAMERA_CONTROL_MODULE_DESCRIPTION;
                    break;
                case MODULE_JOYSTICK_ID:
                    sDescription = JOYSTICK_MODULE_DESCRIPTION;
                    break;
                case MODULE_AUDIO_ID:
                    sDescription = AUDIO_MODULE_DESCRIPTION;
                    break;
                case MODULE_EXTEND_TRIAL_ID:
                    sDescription = EXTEND_TRIAL_PERIOD;
                    break;
                case MODULE_SANYO_DVR_ID:
                    sDescription = SANYO_DVR_DESCRIPTION;
                    break;
                case MODULE_HD_VIEWER_ID:
                    sDescription = HD_VIEWER_DESCRIPTION;
                    break;
                // 1201 sits directly after the HD Viewer's 1200 but is its own module with its own
                // description.
                case MODULE_MONITOR_RELAY_ID:
                    sDescription = MONITOR_RELAY_DESCRIPTION;
                    break;
                case MODULE_SPECIAL_FEATURE_1_ID:
                    sDescription = SPECIAL_FEATURE_1_DESCRIPTION;
                    break;
                case MODULE_CAR_RENTAL_WEB_ID:
                    sDescription = CAR_RENTAL_WEB_DESCRIPTION;
                    break;
                case MODULE_CAR_RENTAL_ANPR_ID:
                    sDescription = CAR_RENTAL_ANPR_DESCRIPTION;
                    break;
                case MODULE_PEOPLE_COUNTING_ID:
                    sDescription = PEOPLE_COUNTING_MODULE_DESCRIPTION;
                    break;
                case MODULE_GATEKEEPER_ID:
                    sDescription = GATEKEEPER_MODULE_DESCRIPTION;
                    break;
                case MODULE_GATEKEEPER_VS_ID:
                    sDescription = GATEKEEPER_VS_MODULE_DESCRIPTION;
                    break;
                case MODULE_VCM_ID:
                    sDescription = VCM_MODULE_DESCRIPTION;
                    break;
                case MODULE_VCM_EXTERNAL_ID:
                    sDescription = VCM_MODULE_EXTERNAL_DESCRIPTION;
                    break;
                case MODULE_IP_CAMERAS_ID:
                    sDescription = IP_CAMERAS_MODULE_DESCRIPTION;
                    break;
                case MODULE_VFS_ID:
                    sDescription = VFS_MODULE_DESCRIPTION;
                    break;
                case MODULE_VPOS_ID:
                    sDescription = VPOS_MODULE_DESCRIPTION;
                    break;
                // VRM (1900) and Video Analytics (10) are listed next to each other here, but
                // their IDs lie in different bands; only the value decides the match.
                case MODULE_VRM_ID:
                    sDescription = VRM_MODULE_DESCRIPTION;
                    break;
                case MODULE_VIDEO_ANALYTICS_ID:
                    sDescription = VIDEO_ANALYTICS_MODULE_DESCRIPTION;
                    break;
                case MODULE_EASY_VIEW_ID:
                    sDescription = VIGIL_EASY_VIEW;
                    break;
                case MODULE_CLIENT_MONITOR_OUTPUT_ID:
                    sDescription = CLIENT_MONITOIR_OUTPUT_DESCRIPTION;
                    break;
                case MODULE_PANO_DEWARPING_ID:
                    sDescription = PANO_DEWARPING_MODULE_DESCRIPTION;
                    break;
                case MODULE_HARD_DRIVER_ID:
                    sDescription = HARD_DRIVER_MODULE_DESCRIPTION;
                    break;
                case MODULE_AL_CAMERAS_ID:
                    sDescription = AL_CAMERAS_MODULE_DESCRIPTION;
                    break;
                case MODULE_HYBRID_CAMERAS_ID:
                    sDescription = HYBRID_CAMERAS_MODULE_DESCRIPTION;
                    break;
                case MODULE_VDS_ID:
                    sDescription = VDS_MODULE_DESCRIPTION;
                    break;
                case MODULE_SWEEPLOG_ID:
                    sDescription = SWEEPLOG_MODULE_DESCRIPTION;
                    break;
                case MODULE_THERMAL_COUNTER_ID:
                    sDescription = THERMAL_COUNTER_DESCRIPTION;
                    break;
                case MODULE_TRENDS_VCM_ID:
                    sDescription = TRENDS_VCM_DESCRIPTION;
                    break;
                case MODULE_TRENDS_DVR_ID:
                    sDescription = TRENDS_DVR_DESCRIPTION;
                    break;
                case MODULE_SERVICE_UPDATE_PLAN_ID:
                    sDescription = SERVICE_UPDATE_PLAN_DESCRIPTION;
                    break;
                case MODULE_RELAY_SERVER_ID:
                    sDescription = RELAY_SERVER_DESCRIPTION;
                    break;
                case MODULE_EDGE_DEVICE:
                    sDescription = VIGIL_EDGE_DEVICE;
                    break;
                case MODULE_CENTRAL_STATION_ID:
                    sDescription = CENTRAL_STATION_CHANNEL;
                    break;
                case MODULE_DETECT_MOTION_ON_SUBSTREAM:
                    sDescription = DETECT_MOTION_ON_SUBSTREAM;
                    break;
                case MODULE_AA_IMPACT_AUDIO:
                    sDescription = AUDIO_ANALYTICS_IMPACT_AUDIO;
                    break;
                case MODULE_AA_GLASS_BREAK:
                    sDescription = AUDIO_ANALYTICS_GLASS_BREAK;
                    break;
                case MODULE_CAMERA_AS_STANDALONE_PANEL:
                    sDescription = CAMERA_AS_STANDALONE_PANEL;
                    break;
                case MODULE_VIGIL_SDK_ID:
                    sDescription = VIGIL_SDK_MODULE_DESCRIPTION;
                    break;
                // Unknown IDs leave sDescription as string.Empty.
                default:
                    break;
            }

            return sDescription;
        }
    }
    #endregion
}
