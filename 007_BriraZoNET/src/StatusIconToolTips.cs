/*
 * Loads localized tooltip texts for controller, lock and door status icons and exposes them as
 * static strings. The static constructor runs once, before the first access to any property, and
 * looks up each resource key through Languages.GetLanString. The private setters mean only that
 * constructor assigns them, so callers can read but never replace a text.
 */
using Vigil.Localization;

namespace BriraZo.NET
{
    /// <summary>
    /// Stores strings for use as ToolTips for mouse-over description of the Icons shown in the Vigil client
    /// </summary>
    public static class StatusIconToolTips
    {
        /// <summary>
        /// Because a static constructor runs only once, these strings stay fixed at whatever
        /// GetLanString returned at that moment; later changes to what it would return are not seen
        /// here.
        /// </summary>
        static StatusIconToolTips()
        {
            // Controller states: eleven keys, each property named as its key without the IDS_
            // prefix, in PascalCase.
            GarbeniaControllerStatusOnline = Languages.GetLanString("IDS_GARBENIA_CONTROLLER_STATUS_ONLINE", false);
            GarbeniaControllerStatusOffline = Languages.GetLanString("IDS_GARBENIA_CONTROLLER_STATUS_OFFLINE", false);
            GarbeniaControllerStatusTakenOffline = Languages.GetLanString("IDS_GARBENIA_CONTROLLER_STATUS_TAKEN_OFFLINE", false);
            GarbeniaControllerStatusNeedsUpdate = Languages.GetLanString("IDS_GARBENIA_CONTROLLER_STATUS_NEEDS_UPDATE", false);
            GarbeniaControllerStatusUpdatingServices = Languages.GetLanString("IDS_GARBENIA_CONTROLLER_STATUS_UPDATING_SERVICES", false);
            GarbeniaControllerStatusUpdatingCredentials = Languages.GetLanString("IDS_GARBENIA_CONTROLLER_STATUS_UPDATING_CREDENTIALS", false);
            GarbeniaControllerStatusUpdatingFirmware = Languages.GetLanString("IDS_GARBENIA_CONTROLLER_STATUS_UPDATING_FIRMWARE", false);
            GarbeniaControllerStatusErrorOnUpdate = Languages.GetLanString("IDS_GARBENIA_CONTROLLER_STATUS_ERROR_ON_UPDATE", false);
            GarbeniaControllerStatusErrorOnFirmwareUpdate = Languages.GetLanString("IDS_GARBENIA_CONTROLLER_STATUS_ERROR_ON_FIRMWARE_UPDATE", false);
            GarbeniaControllerStatusInitializing = Languages.GetLanString("IDS_GARBENIA_CONTROLLER_STATUS_INITIALIZING", false);
            GarbeniaControllerStatusUnknown = Languages.GetLanString("IDS_GARBENIA_CONTROLLER_STATUS_UNKNOWN", false);
            // Lock states: unlocked and locked, each in a normal and an overridden variant, plus
            // unknown.
            GarbeniaLockStatusUnlockedNormal = Languages.GetLanString("IDS_GARBENIA_LOCK_STATUS_UNLOCKED_NORMAL", false);
            GarbeniaLockStatusLockedNormal = Languages.GetLanString("IDS_GARBENIA_LOCK_STATUS_LOCKED_NORMAL", false);
            GarbeniaLockStatusUnlockedOverridden = Languages.GetLanString("IDS_GARBENIA_LOCK_STATUS_UNLOCKED_OVERRIDDEN", false);
            GarbeniaLockStatusLockedOverridden = Languages.GetLanString("IDS_GARBENIA_LOCK_STATUS_LOCKED_OVERRIDDEN", false);
            GarbeniaLockStatusUnknown = Languages.GetLanString("IDS_GARBENIA_LOCK_STATUS_UNKNOWN", false);
            // Door states: closed and open in normal operation, held open, forced open, and
            // unknown.
            GarbeniaDoorStatusClosedNormal = Languages.GetLanString("IDS_GARBENIA_DOOR_STATUS_CLOSED_NORMAL", false);
            GarbeniaDoorStatusOpenNormal = Languages.GetLanString("IDS_GARBENIA_DOOR_STATUS_OPEN_NORMAL", false);
            GarbeniaDoorStatusHeldOpen = Languages.GetLanString("IDS_GARBENIA_DOOR_STATUS_HELD_OPEN", false);
            GarbeniaDoorStatusForcedOpen = Languages.GetLanString("IDS_GARBENIA_DOOR_STATUS_FORCED_OPEN", false);
            GarbeniaDoorStatusUnknown = Languages.GetLanString("IDS_GARBENIA_DOOR_STATUS_UNKNOWN", false);
        }

        /// <summary>
        /// Reading any one of these triggers the constructor, which loads all twenty-one strings at
        /// once.
        /// </summary>
        public static string GarbeniaControllerStatusOnline { get; private set; }
        public static string GarbeniaControllerStatusOffline { get; private set; }
        public static string GarbeniaControllerStatusTakenOffline { get; private set; }
        public static string GarbeniaControllerStatusNeedsUpdate { get; private set; }
        public static string GarbeniaControllerStatusUpdatingServices { get; private set; }
        public static string GarbeniaControllerStatusUpdatingCredentials { get; private set; }
        public static string GarbeniaControllerStatusUpdatingFirmware { get; private set; }
        public static string GarbeniaControllerStatusErrorOnUpdate { get; private set; }
        public static string GarbeniaControllerStatusErrorOnFirmwareUpdate { get; private set; }
        public static string GarbeniaControllerStatusInitializing { get; private set; }
        public static string GarbeniaControllerStatusUnknown { get; private set; }

        /// <summary>
        /// Lock status texts, filled from the five lock keys.
        /// </summary>
        public static string GarbeniaLockStatusUnlockedNormal { get; private set; }
        public static string GarbeniaLockStatusLockedNormal { get; private set; }
        public static string GarbeniaLockStatusUnlockedOverridden { get; private set; }
        public static string GarbeniaLockStatusLockedOverridden { get; private set; }
        public static string GarbeniaLockStatusUnknown { get; private set; }

        /// <summary>
        /// Door status texts, filled from the five door keys. A new status needs both a property
        /// and a matching assignment in the static constructor, or it stays null.
        /// </summary>
        public static string GarbeniaDoorStatusClosedNormal { get; private set; }
        public static string GarbeniaDoorStatusOpenNormal { get; private set; }
        public static string GarbeniaDoorStatusHeldOpen { get; private set; }
        public static string GarbeniaDoorStatusForcedOpen { get; private set; }
        public static string GarbeniaDoorStatusUnknown { get; private set; }
    }
}
