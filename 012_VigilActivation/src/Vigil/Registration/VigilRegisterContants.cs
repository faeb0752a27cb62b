/*
 * Maps registration module names to integer module IDs and back, and lists every module name. The
 * description strings and ID constants are tied together only by the two switch statements. Adding
 * a module therefore means adding a constant pair, a line in GetRegisterModuleDescriptions and a
 * case in both GetRegisterModuleID and GetRegisterModuleString. Unmatched input falls through to a
 * default: 0 for an unknown name and string.Empty for an unknown ID. The class also holds version
 * numbers and fixed GUID-form strings that its methods do not read.
 */
using System.Collections.Generic;

namespace Vigil.Registration
{
    /// <summary>
    /// Holds only constants and methods that read them, with no mutable state, so its methods can
    /// be called in any order and always give the same answer for the same input.
    /// </summary>
    public static class VigilRegisterContants
    {
        /// <summary>
        /// Each description is a case label in GetRegisterModuleID, so every string must stay
        /// distinct because C# rejects duplicate case labels. Matching is exact and case-sensitive,
        /// so editing a string's text changes which inputs resolve to an ID.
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
        /// The constant name and its text differ: the text is "Special Feature 2".
        /// GetRegisterModuleID matches that text, and GetRegisterModuleString returns it for
        /// MODULE_CAR_RENTAL_WEB_ID; the constant name plays no part in either.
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
        /// <summary>
        /// The identifier keeps this spelling in the list and in both switches, so renaming it
        /// means renaming all three references.
        /// </summary>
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
        public const string AUDIO_ANALYTICS_IMPACT_AUDIO = "Audio Analytics - Impact Audio";
        public const string AUDIO_ANALYTICS_GLASS_BREAK = "Audio Analytics - Glass Break";
        public const string CAMERA_AS_STANDALONE_PANEL = "Camera as Standalone Panel";
        public const string VIGIL_SDK_MODULE_DESCRIPTION = "VIGIL SDK";
        public const string FACIAL_RECOGNITION_MODULE_DESCRIPTION = "VIGIL Facial Recognition";

        /// <summary>
        /// IDs below 1000 form a low range. Each ID is a case label in GetRegisterModuleString, so
        /// values must stay unique across both ranges.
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
        /// <summary>
        /// The low range skips 12: no constant here has that value, so GetRegisterModuleString(12)
        /// returns string.Empty.
        /// </summary>
        public const int MODULE_HARD_DRIVER_ID = 13;
        public const int MODULE_AL_CAMERAS_ID = 14;
        public const int MODULE_HYBRID_CAMERAS_ID = 15;
        public const int MODULE_SERVICE_UPDATE_PLAN_ID = 16;
        public const int MODULE_RELAY_SERVER_ID = 17;
        public const int MODULE_CENTRAL_STATION_ID = 18;
        public const int MODULE_VIGIL_SDK_ID = 19;
        /// <summary>
        /// This constant lacks the _ID suffix but is used in both switches exactly like the others.
        /// </summary>
        public const int MODULE_DETECT_MOTION_ON_SUBSTREAM = 20;

        /// <summary>
        /// IDs from 1000 up are spaced in blocks (1000, 1100, 1200 and so on), with neighbours such
        /// as 1201 and 1410 placed just after a block's base value, and 2001 through 2006
        /// consecutive. Nothing here computes IDs arithmetically, so the gaps only matter for
        /// keeping new values unique.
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
        public const int MODULE_SPECIAL_FEATURE_1_ID = 2001;
        public const int MODULE_CAR_RENTAL_WEB_ID = 2002;
        public const int MODULE_CAR_RENTAL_ANPR_ID = 2003;
        public const int MODULE_TRENDS_VCM_ID = 2004;
        public const int MODULE_TRENDS_DVR_ID = 2005;
        public const int MODULE_FACIAL_RECOGNITION_ID = 2006;
        public const int MODULE_CLIENT_MONITOR_OUTPUT_ID = 3000;
        public const int MODULE_SWEEPLOG_ID = 4000;
        public const int MODULE_THERMAL_COUNTER_ID = 5000;
        /// <summary>
        /// 7000 through 7003 are consecutive, and the four constants from here on drop the _ID
        /// suffix.
        /// </summary>
        public const int MODULE_EDGE_DEVICE = 7000;
        public const int MODULE_AA_IMPACT_AUDIO = 7001;
        public const int MODULE_AA_GLASS_BREAK = 7002;
        public const int MODULE_CAMERA_AS_STANDALONE_PANEL = 7003;

        public const string UNINITIALIZED_SERIAL_NUMBER = "";

        /// <summary>
        /// -1 matches no assigned ID; it differs from the 0 that GetRegisterModuleID returns for an
        /// unmatched name.
        /// </summary>
        public const int UNINITIALIZED_MODULE_ID = -1;
        /// <summary>
        /// Has the value 20, the same as the highest low-range ID,
        /// MODULE_DETECT_MOTION_ON_SUBSTREAM.
        /// </summary>
        public const int REGISTER_MAX_MODULE_VIGIL = 20;

        /// <summary>
        /// VERSION_CURRENT is -1, below every numbered version, so it cannot be mistaken for one of
        /// them. The numbered values run from 14 to 60.
        /// </summary>
        public const int VERSION_CURRENT = -1;
        public const int VERSION_V14 = 14;
        public const int VERSION_V30 = 30;
        public const int VERSION_V40 = 40;
        public const int VERSION_V43 = 43;
        public const int VERSION_V50 = 50;
        public const int VERSION_V60 = 60;

        /// <summary>
        /// Seven distinct GUID-form strings kept as text rather than Guid values. Their exact
        /// characters, including the lowercase letters in the fourth group of some, are what any
        /// consumer receives.
        /// </summary>
        public const string REGISTER_REGISTER_PARM = "3844D61E-8BAD-4386-B3E0-C84F797211A5";
        public const string REGISTER_ISREGISTERED_PARM = "19A77CD7-63EE-456c-8F1E-DBAE2A86EE8D";
        public const string REGISTER_DAYLEFT_PARM = "EF7221CC-8298-492f-8B5D-91D2CFC8981E";
        public const string REGISTER_GENERATEKEY_PARM = "1A7745BE-8002-4506-8015-5887802BB48C";
        public const string REGISTER_GETLICENSECOUNT_PARM = "F44E3DE8-9DAB-476c-B711-C28D891B5197";
        public const string REGISTER_UNREGISTER_PARM = "28D45C5E-ADE6-47ff-975F-C2324AE9F4B0";
        public const string REGISTER_ADDRESSLIST_PARM = "B34E46B3-BA49-45ee-B202-7A660B9AC084";

        /// <summary>
        /// Builds a fresh array on each call, so callers may modify the result without affecting
        /// later calls. It holds all 45 descriptions once each, in an order that follows neither
        /// declaration order nor ID order. An index into it is therefore not a module ID: index 2
        /// is the alarm-handling description, while MODULE_ALARM_HANDLING_ID is 4.
        /// </summary>
        public static string[] GetRegisterModuleDescriptions()
        {
            List<string> result = new List<string>();

            // A new module's description must be added here as well as to both switches; otherwise
            // it will be missing from this list while still resolving by name and ID.
            result.Add(VIGIL_DVR_BASE_MODULE_DESCRIPTION);
            result.Add(POS_MODULE_DESCRIPTION);
            result.Add(ADVANCED_ALARM_HANDLING_MODULE_DESCRIPTION);
            result.Add(CAMERA_CONTROL_MODULE_DESCRIPTION);
            result.Add(JOYSTICK_MODULE_DESCRIPTION);
            result.Add(AUDIO_MODULE_DESCRIPTION);
            result.Add(HEALTH_MONITOR_MODULE_DESCRIPTION);
            // The trial-extension entry sits among the modules and has an ID (1000) like them, so
            // it appears in this list and resolves in both directions.
            result.Add(EXTEND_TRIAL_PERIOD);
            result.Add(SANYO_DVR_DESCRIPTION);
            result.Add(HD_VIEWER_DESCRIPTION);
            result.Add(SPECIAL_FEATURE_1_DESCRIPTION);
            result.Add(PEOPLE_COUNTING_MODULE_DESCRIPTION);
            result.Add(GATEKEEPER_MODULE_DESCRIPTION);
            result.Add(VCM_MODULE_DESCRIPTION);
            result.Add(VCM_MODULE_EXTERNAL_DESCRIPTION);
            result.Add(IP_CAMERAS_MODULE_DESCRIPTION);
            result.Add(VFS_MODULE_DESCRIPTION);
            result.Add(VPOS_MODULE_DESCRIPTION);
            result.Add(VIDEO_ANALYTICS_MODULE_DESCRIPTION);
            result.Add(VIGIL_EASY_VIEW);
            result.Add(CLIENT_MONITOIR_OUTPUT_DESCRIPTION);
            result.Add(GATEKEEPER_VS_MODULE_DESCRIPTION);
            result.Add(PANO_DEWARPING_MODULE_DESCRIPTION);
            result.Add(VRM_MODULE_DESCRIPTION);
            result.Add(HARD_DRIVER_MODULE_DESCRIPTION);
            result.Add(AL_CAMERAS_MODULE_DESCRIPTION);
            result.Add(MONITOR_RELAY_DESCRIPTION);
            result.Add(HYBRID_CAMERAS_MODULE_DESCRIPTION);
            result.Add(VDS_MODULE_DESCRIPTION);
            result.Add(SWEEPLOG_MODULE_DESCRIPTION);
            result.Add(THERMAL_COUNTER_DESCRIPTION);
            result.Add(CAR_RENTAL_WEB_DESCRIPTION);
            result.Add(CAR_RENTAL_ANPR_DESCRIPTION);
            result.Add(TRENDS_VCM_DESCRIPTION);
            result.Add(TRENDS_DVR_DESCRIPTION);
            result.Add(SERVICE_UPDATE_PLAN_DESCRIPTION);
            result.Add(RELAY_SERVER_DESCRIPTION);
            result.Add(VIGIL_EDGE_DEVICE);
            result.Add(CENTRAL_STATION_CHANNEL);
            result.Add(DETECT_MOTION_ON_SUBSTREAM);
            result.Add(AUDIO_ANALYTICS_IMPACT_AUDIO);
            result.Add(AUDIO_ANALYTICS_GLASS_BREAK);
            result.Add(CAMERA_AS_STANDALONE_PANEL);
            result.Add(VIGIL_SDK_MODULE_DESCRIPTION);
            result.Add(FACIAL_RECOGNITION_MODULE_DESCRIPTION);
            // ToArray copies the list into a new array that the caller owns.
            return result.ToArray();
        }

        /// <summary>
        /// Matches the exact text of a description and returns its ID. Matching is ordinal and
        /// case-sensitive, so "joystick module" gives 0 while "Joystick Module" gives 6. A null
        /// argument matches no case and also gives 0.
        /// </summary>
        public static int GetRegisterModuleID(string sDescription)
        {
            // 0 is the result for any unmatched input; no module has ID 0, so 0 means not found.
            int result = 0;

            // A C# switch on a string compares by value, so an equal string built at run time
            // still matches the constant.
            switch (sDescription)
            {
                case VIGIL_DVR_BASE_MODULE_DESCRIPTION:
                    result = MODULE_VIGIL_BASE_ID;
                    break;
                case POS_MODULE_DESCRIPTION:
                    result = MODULE_POS_ID;
                    break;
                case HEALTH_MONITOR_MODULE_DESCRIPTION:
                    result = MODULE_HEALTH_MONITOR_ID;
                    break;
                case ADVANCED_ALARM_HANDLING_MODULE_DESCRIPTION:
                    result = MODULE_ALARM_HANDLING_ID;
                    break;
                case CAMERA_CONTROL_MODULE_DESCRIPTION:
                    result = MODULE_CAMERA_CONTROL_ID;
                    break;
                case JOYSTICK_MODULE_DESCRIPTION:
                    result = MODULE_JOYSTICK_ID;
                    break;
                case AUDIO_MODULE_DESCRIPTION:
                    result = MODULE_AUDIO_ID;
                    break;
                // Maps to 1000, the first ID of the high range.
                case EXTEND_TRIAL_PERIOD:
                    result = MODULE_EXTEND_TRIAL_ID;
                    break;
                case SANYO_DVR_DESCRIPTION:
                    result = MODULE_SANYO_DVR_ID;
                    break;
                case HD_VIEWER_DESCRIPTION:
                    result = MODULE_HD_VIEWER_ID;
                    break;
                case MONITOR_RELAY_DESCRIPTION:
                    result = MODULE_MONITOR_RELAY_ID;
                    break;
                case SPECIAL_FEATURE_1_DESCRIPTION:
                    result = MODULE_SPECIAL_FEATURE_1_ID;
                    break;
                // This description's text is "Special Feature 2", so that string is the input that
                // yields 2002.
                case CAR_RENTAL_WEB_DESCRIPTION:
                    result = MODULE_CAR_RENTAL_WEB_ID;
                    break;
                case CAR_RENTAL_ANPR_DESCRIPTION:
                    result = MODULE_CAR_RENTAL_ANPR_ID;
                    break;
                case PEOPLE_COUNTING_MODULE_DESCRIPTION:
                    result = MODULE_PEOPLE_COUNTING_ID;
                    break;
                case GATEKEEPER_MODULE_DESCRIPTION:
                    result = MODULE_GATEKEEPER_ID;
                    break;
                case GATEKEEPER_VS_MODULE_DESCRIPTION:
                    result = MODULE_GATEKEEPER_VS_ID;
                    break;
                case VCM_MODULE_DESCRIPTION:
                    result = MODULE_VCM_ID;
                    break;
                case VCM_MODULE_EXTERNAL_DESCRIPTION:
                    result = MODULE_VCM_EXTERNAL_ID;
                    break;
                case IP_CAMERAS_MODULE_DESCRIPTION:
                    result = MODULE_IP_CAMERAS_ID;
                    break;
                case VFS_MODULE_DESCRIPTION:
                    result = MODULE_VFS_ID;
                    break;
                case VPOS_MODULE_DESCRIPTION:
                    result = MODULE_VPOS_ID;
                    break;
                case VIDEO_ANALYTICS_MODULE_DESCRIPTION:
                    result = MODULE_VIDEO_ANALYTICS_ID;
                    break;
                case VIGIL_EASY_VIEW:
                    result = MODULE_EASY_VIEW_ID;
                    break;
                case CLIENT_MONITOIR_OUTPUT_DESCRIPTION:
                    result = MODULE_CLIENT_MONITOR_OUTPUT_ID;
                    break;
                case PANO_DEWARPING_MODULE_DESCRIPTION:
                    result = MODULE_PANO_DEWARPING_ID;
                    break;
                case VRM_MODULE_DESCRIPTION:
                    result = MODULE_VRM_ID;
                    break;
                case HARD_DRIVER_MODULE_DESCRIPTION:
                    result = MODULE_HARD_DRIVER_ID;
                    break;
                case AL_CAMERAS_MODULE_DESCRIPTION:
                    result = MODULE_AL_CAMERAS_ID;
                    break;
                case HYBRID_CAMERAS_MODULE_DESCRIPTION:
                    result = MODULE_HYBRID_CAMERAS_ID;
                    break;
                case VDS_MODULE_DESCRIPTION:
                    result = MODULE_VDS_ID;
                    break;
                case SWEEPLOG_MODULE_DESCRIPTION:
                    result = MODULE_SWEEPLOG_ID;
                    break;
                case THERMAL_COUNTER_DESCRIPTION:
                    result = MODULE_THERMAL_COUNTER_ID;
                    break;
                case TRENDS_VCM_DESCRIPTION:
                    result = MODULE_TRENDS_VCM_ID;
                    break;
                case TRENDS_DVR_DESCRIPTION:
                    result = MODULE_TRENDS_DVR_ID;
                    break;
                case SERVICE_UPDATE_PLAN_DESCRIPTION:
                    result = MODULE_SERVICE_UPDATE_PLAN_ID;
                    break;
                case RELAY_SERVER_DESCRIPTION:
                    result = MODULE_RELAY_SERVER_ID;
                    break;
                case VIGIL_EDGE_DEVICE:
                    result = MODULE_EDGE_DEVICE;
                    break;
                case CENTRAL_STATION_CHANNEL:
                    result = MODULE_CENTRAL_STATION_ID;
                    break;
                case DETECT_MOTION_ON_SUBSTREAM:
                    result = MODULE_DETECT_MOTION_ON_SUBSTREAM;
                    break;
                case AUDIO_ANALYTICS_IMPACT_AUDIO:
                    result = MODULE_AA_IMPACT_AUDIO;
                    break;
                case AUDIO_ANALYTICS_GLASS_BREAK:
                    result = MODULE_AA_GLASS_BREAK;
                    break;
                case CAMERA_AS_STANDALONE_PANEL:
                    result = MODULE_CAMERA_AS_STANDALONE_PANEL;
                    break;
                case VIGIL_SDK_MODULE_DESCRIPTION:
                    result = MODULE_VIGIL_SDK_ID;
                    break;
                case FACIAL_RECOGNITION_MODULE_DESCRIPTION:
                    result = MODULE_FACIAL_RECOGNITION_ID;
                    break;
                // An unmatched name leaves result at 0; no exception is thrown for unknown input.
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Inverse of GetRegisterModuleID for every ID declared above. For each description d in
        /// GetRegisterModuleDescriptions, GetRegisterModuleString(GetRegisterModuleID(d)) returns
        /// d; for example, "VPOS" gives 1500 and 1500 gives "VPOS" back. IDs with no case, such as
        /// 0, 12 or -1, return string.Empty.
        /// </summary>
        public static string GetRegisterModuleString(int nID)
        {
            // Unknown IDs return string.Empty rather than null, so callers can use the result
            // without a null check.
            string result = string.Empty;
            // The cases appear in a different order here than in the other switch and in the list.
            // Order has no effect on a switch result, so new cases can go anywhere.
            switch (nID)
            {
                case MODULE_VIGIL_BASE_ID:
                    result = VIGIL_DVR_BASE_MODULE_DESCRIPTION;
                    break;
                case MODULE_POS_ID:
                    result = POS_MODULE_DESCRIPTION;
                    break;
                case MODULE_HEALTH_MONITOR_ID:
                    result = HEALTH_MONITOR_MODULE_DESCRIPTION;
                    break;
                case MODULE_ALARM_HANDLING_ID:
                    result = ADVANCED_ALARM_HANDLING_MODULE_DESCRIPTION;
                    break;
                case MODULE_CAMERA_CONTROL_ID:
                    result = CAMERA_CONTROL_MODULE_DESCRIPTION;
                    break;
                case MODULE_JOYSTICK_ID:
                    result = JOYSTICK_MODULE_DESCRIPTION;
                    break;
                case MODULE_AUDIO_ID:
                    result = AUDIO_MODULE_DESCRIPTION;
                    break;
                case MODULE_EXTEND_TRIAL_ID:
                    result = EXTEND_TRIAL_PERIOD;
                    break;
                case MODULE_SANYO_DVR_ID:
                    result = SANYO_DVR_DESCRIPTION;
                    break;
                case MODULE_HD_VIEWER_ID:
                    result = HD_VIEWER_DESCRIPTION;
                    break;
                case MODULE_MONITOR_RELAY_ID:
                    result = MONITOR_RELAY_DESCRIPTION;
                    break;
                case MODULE_SPECIAL_FEATURE_1_ID:
                    result = SPECIAL_FEATURE_1_DESCRIPTION;
                    break;
                case MODULE_CAR_RENTAL_WEB_ID:
                    result = CAR_RENTAL_WEB_DESCRIPTION;
                    break;
                case MODULE_CAR_RENTAL_ANPR_ID:
                    result = CAR_RENTAL_ANPR_DESCRIPTION;
                    break;
                case MODULE_PEOPLE_COUNTING_ID:
                    result = PEOPLE_COUNTING_MODULE_DESCRIPTION;
                    break;
                case MODULE_GATEKEEPER_ID:
                    result = GATEKEEPER_MODULE_DESCRIPTION;
                    break;
                case MODULE_GATEKEEPER_VS_ID:
                    result = GATEKEEPER_VS_MODULE_DESCRIPTION;
                    break;
                case MODULE_VCM_ID:
                    result = VCM_MODULE_DESCRIPTION;
                    break;
                case MODULE_VCM_EXTERNAL_ID:
                    result = VCM_MODULE_EXTERNAL_DESCRIPTION;
                    break;
                case MODULE_IP_CAMERAS_ID:
                    result = IP_CAMERAS_MODULE_DESCRIPTION;
                    break;
                case MODULE_VFS_ID:
                    result = VFS_MODULE_DESCRIPTION;
                    break;
                case MODULE_VPOS_ID:
                    result = VPOS_MODULE_DESCRIPTION;
                    break;
                case MODULE_VRM_ID:
                    result = VRM_MODULE_DESCRIPTION;
                    break;
                case MODULE_VIDEO_ANALYTICS_ID:
                    result = VIDEO_ANALYTICS_MODULE_DESCRIPTION;
                    break;
                case MODULE_EASY_VIEW_ID:
                    result = VIGIL_EASY_VIEW;
                    break;
                case MODULE_CLIENT_MONITOR_OUTPUT_ID:
                    result = CLIENT_MONITOIR_OUTPUT_DESCRIPTION;
                    break;
                case MODULE_PANO_DEWARPING_ID:
                    result = PANO_DEWARPING_MODULE_DESCRIPTION;
                    break;
                case MODULE_HARD_DRIVER_ID:
                    result = HARD_DRIVER_MODULE_DESCRIPTION;
                    break;
                case MODULE_AL_CAMERAS_ID:
                    result = AL_CAMERAS_MODULE_DESCRIPTION;
                    break;
                case MODULE_HYBRID_CAMERAS_ID:
                    result = HYBRID_CAMERAS_MODULE_DESCRIPTION;
                    break;
                case MODULE_VDS_ID:
                    result = VDS_MODULE_DESCRIPTION;
                    break;
                case MODULE_SWEEPLOG_ID:
                    result = SWEEPLOG_MODULE_DESCRIPTION;
                    break;
                case MODULE_THERMAL_COUNTER_ID:
                    result = THERMAL_COUNTER_DESCRIPTION;
                    break;
                case MODULE_TRENDS_VCM_ID:
                    result = TRENDS_VCM_DESCRIPTION;
                    break;
                case MODULE_TRENDS_DVR_ID:
                    result = TRENDS_DVR_DESCRIPTION;
                    break;
                case MODULE_SERVICE_UPDATE_PLAN_ID:
                    result = SERVICE_UPDATE_PLAN_DESCRIPTION;
                    break;
                case MODULE_RELAY_SERVER_ID:
                    result = RELAY_SERVER_DESCRIPTION;
                    break;
                case MODULE_EDGE_DEVICE:
                    result = VIGIL_EDGE_DEVICE;
                    break;
                case MODULE_CENTRAL_STATION_ID:
                    result = CENTRAL_STATION_CHANNEL;
                    break;
                case MODULE_DETECT_MOTION_ON_SUBSTREAM:
                    result = DETECT_MOTION_ON_SUBSTREAM;
                    break;
                case MODULE_AA_IMPACT_AUDIO:
                    result = AUDIO_ANALYTICS_IMPACT_AUDIO;
                    break;
                case MODULE_AA_GLASS_BREAK:
                    result = AUDIO_ANALYTICS_GLASS_BREAK;
                    break;
                case MODULE_CAMERA_AS_STANDALONE_PANEL:
                    result = CAMERA_AS_STANDALONE_PANEL;
                    break;
                case MODULE_VIGIL_SDK_ID:
                    result = VIGIL_SDK_MODULE_DESCRIPTION;
                    break;
                // This is the last case, and there is no default branch, so any unmatched ID
                // leaves result at its initial value.
                case MODULE_FACIAL_RECOGNITION_ID:
                    result= FACIAL_RECOGNITION_MODULE_DESCRIPTION;
                    break;

            }

            return result;
        }
    }
}
