namespace Vigil.Core
{
    /// <summary>
    /// Recorder permission numbers; each constant's name ends with its number. Camera permissions
    /// run 100 + camera x 100 for cameras 0 to 31 and 1003300 + (camera - 32) x 100 from camera 32,
    /// as CServer.HasPermissionToCamera checks them; the second range ends below 2000000, where the
    /// user-management permissions begin.
    /// </summary>
    public static class Permissions
    {
        public const int PERM_TABS_50 = 50;
        public const int PERM_MODIFY_USERS_51 = 51;
        public const int PERM_SERVER_SETTINGS_51 = 51;
        public const int PERM_CONTROL_ROOM_52 = 52;
        public const int PERM_PAGES_53 = 53;
        public const int PERM_ALARM_INFO_54 = 54;
        public const int PERM_SCHEDULES_56 = 56;
        public const int PERM_ALARM_MONITOR_57 = 57;
        public const int PERM_OPERATOR_WORKSTATION_58 = 58;
        public const int PERM_LIVE_VIEW_61 = 61;
        public const int PERM_LICENSE_MANAGEMENT_62 = 62;
        public const int PERM_DATA_EXPORT_74 = 74;
        public const int PERM_POS_REPORTING_12100 = 12100;
        public const int PERM_MODIFY_USER_PERMISSIONS_2025700 = 2025700;
        public const int PERM_MODIFY_ADD_USER_2025800 = 2025800;
        public const int PERM_MODIFY_UM_SETTINGS_2025900 = 2025900;
        public const int PERM_MODIFY_OPERATOR_ASSIGNMENTS_2026600 = 2026600;

        /// <summary>Rights checked by name.</summary>
        public static class EnumPermission
        {
            /// <summary>The server's alarms in the alarm list: the right the alarm search checks (10900).</summary>
            public const int ReceiveDVRAlarm = 10900;
        }

        private const int FirstCameraRangeStart = 100;
        private const int SecondCameraRangeStart = 1003300;
        private const int SecondCameraRangeEnd = 2000000;
        private const int CamerasInFirstRange = 32;

        /// <summary>
        /// Whether the number is a camera's viewing permission; if so, nInstanceId receives the
        /// 0-based camera number.
        /// </summary>
        public static bool IsCameraPermission(int nPermID, ref int nInstanceId)
        {
            if (nPermID >= FirstCameraRangeStart && nPermID < FirstCameraRangeStart + CamerasInFirstRange * 100 && nPermID % 100 == 0)
            {
                nInstanceId = nPermID / 100 - 1;
                return true;
            }
            if (nPermID >= SecondCameraRangeStart && nPermID < SecondCameraRangeEnd && (nPermID - SecondCameraRangeStart) % 100 == 0)
            {
                nInstanceId = CamerasInFirstRange + (nPermID - SecondCameraRangeStart) / 100;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Whether the number is an audio channel's permission. No numbering of per-channel audio
        /// permissions is known (the recorder's audio rights the client checks are 3500 to 3670, not
        /// per channel), so no number is taken for one.
        /// </summary>
        public static bool IsAudioChannelPermission(int nPermID, ref int nInstanceId)
        {
            return false;
        }
    }
}
