using System;

namespace VIGILClient.Garbenia.API
{
    /// <summary>
    /// Wraps one batch of the event summary; follow NextRealizeUrl until it is null to read every
    /// batch.
    /// </summary>
    public class GetEventSummaryResponse
    {
        /// <summary>
        /// URL for retrieving the next batch of data (or null if the filed range is exhausted).
        /// </summary>
        public string NextRealizeUrl;
        
        /// <summary>
        /// The list of recent events.
        /// </summary>
        public System.Collections.Generic.IList<EventInfo> Values { get; set; }
    }

    /// <summary>
    /// Wraps a response from the event history.
    /// </summary>
    public class GetEventHistoryResponse
    {
        /// <summary>
        /// The list of recent events.
        /// </summary>
        public System.Collections.Generic.IList<EventInfo> Values { get; set; }
    }

    /// <summary>
    /// Represents infromation about a Garbenia Event in the client side.
    /// </summary>
    public class EventInfo
    {
        /// <summary>
        /// Always holds whole seconds; the setter drops milliseconds.
        /// </summary>
        private DateTime createdUTC;

        /// <summary>
        /// Event ID.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// The person who created the event.
        /// </summary>
        public string Who { get; set; }
        /// <summary>
        /// The name of the Door that this event happens.
        /// </summary>
        public string Door { get; set; }
        /// <summary>
        /// The zone from the Door this event come from.
        /// </summary>
        public string FromZone { get; set; }
        /// <summary>
        /// The zone to the Door this event go to.
        /// </summary>
        public string ToZone { get; set; }
        /// <summary>
        /// Date and time that the event was created (stored in the database).
        /// </summary>
        public DateTime CreatedUTC
        {
            get
            {
                return createdUTC;
            }
            // Dropping milliseconds lets times read from the database compare equal with times
            // that pass through whole-second formats, e.g. 10:15:30.742 is stored as 10:15:30.000.
            set
            {
                // Reset the ms value to 0
                createdUTC = value.AddMilliseconds(-value.Millisecond);
            }
        }
        /// <summary>
        /// Any additional human-readable information provided by the event.
        /// </summary>
        public string Reason { get; set; }
        /// <summary>
        /// Id of the camera on the inside of the door.
        /// </summary>
        public string InCameraId { get; set; }
        /// <summary>
        /// Id of the camera on the outside of the door.
        /// </summary>
        public string OutCameraId { get; set; }
        /// <summary>
        /// The door ID
        /// </summary>
        public string DoorId { get; set; }
        /// <summary>
        /// Whether the event is an alarm event, or null.
        /// </summary>
        public string Alarmed { get; set; }
        /// <summary>
        /// The internal identifier of the person associated with the event.
        /// </summary>
        public string PersonId { get; set; }
        /// <summary>
        /// The +/- minutes offset to busness time the event reported.
        /// </summary>
        public int? CreatedUTCOffset { get; set; }
        /// <summary>
        /// Gets the local time by the server for the event.
        /// </summary>
        public DateTime CreatedLocal
        {
            // A missing offset is treated as zero, so the local time then equals CreatedUTC; e.g.
            // an offset of -360 turns 18:00 UTC into 12:00.
            get
            {
                var local = this.CreatedUTC;
                return local.AddMinutes(this.CreatedUTCOffset ?? 0);
            }            
        }
    }


    /// <summary>
    /// Wraps a response holding multiple reasons.
    /// </summary>
    public class GetReasonsResponse
    {
        /// <summary>
        /// The list of reasons.
        /// </summary>
        public System.Collections.Generic.IList<ReasonInfo> Values { get; set; }
    }

    /// <summary>
    /// A reason that can be attached to an event.
    /// </summary>
    public class ReasonInfo
    {
        /// <summary>
        /// Unique identifier of this reason.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// The name of the reason.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The display name of the reason.
        /// </summary>
        public string DisplayName { get; set; }
    }
}
