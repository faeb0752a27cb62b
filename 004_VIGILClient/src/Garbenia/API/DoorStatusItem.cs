using System.Collections.Generic;

namespace VIGILClient.Garbenia.API
{
    /// <summary>
    /// Represents information about the status of a door in Garbenia.
    /// </summary>
    public class DoorStatusItem
    {
        /// <summary>
        /// Unique identifier for the DoorStatusItem.
        /// Only valued when type is Door.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// The customer that's affected by this door.  
        /// May be null if the door is shared between multiple customers.
        /// </summary>
        public string Customer { get; set; }
        /// <summary>
        /// The name of the door.
        /// </summary>
        public string Door { get; set; }
        /// <summary>
        /// Whether the door's controller is "Online" or "Offline".
        /// </summary>
        public string ControllerStatus { get; set; }
        /// <summary>
        /// Whether the door's lock is "Locked" or "Unlocked".
        /// </summary>
        public string LockStatus { get; set; }
        /// <summary>
        /// Whether the door is "Open" or "Closed".
        /// </summary>
        public string DoorStatus { get; set; }
        /// <summary>
        /// Whether the door's battery is "Good", "Low", or "Bad".
        /// </summary>
        public string BatteryStatus { get; set; }
        /// <summary>
        /// The identifier of the VIGIL camera associated with the outside of the door (or null if there is not one).
        /// </summary>
        public string InCameraId { get; set;}
        /// <summary>
        /// The identifier of the VIGIL camera associated with the inside of the door (or null if there is not one).
        /// </summary>
        public string OutCameraId { get; set;}
        /// <summary>
        /// The identifier of the Garbenia zone associated with the outside of the door (or null if there is not one).
        /// </summary>
        public string InZoneId { get; set;}
        /// <summary>
        /// The identifier of the Garbenia zone associated with the inside of the door (or null if there is not one).
        /// </summary>
        public string OutZoneId { get; set;}

        /// <summary>
        /// Determines whether the door's <code>ControllerStatus</code> is "Online".
        /// </summary>
        public bool Online { get { return !ControllerStatus.Contains("Offline"); } }
        /// <summary>
        /// Determines whether the door's <code>LockStatus</code> is "Unlocked".
        /// </summary>
        public bool Unlocked { get { return LockStatus.Contains("Unlocked"); } }
    }

    /// <summary>
    /// Wraps a response from getDoorStatuses containing multiple statuses.
    /// </summary>
    public class GetDoorStatusesResponse
    {
        /// <summary>
        /// The door statuses.
        /// </summary>
        public IList<DoorStatusItem> Values { get; set; }
    }
}
