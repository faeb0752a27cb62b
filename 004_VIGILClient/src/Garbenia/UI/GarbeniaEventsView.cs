/*
 * Builds one event row from an API event record, appends it through the base view's AddItem and
 * returns it.
 */
using System.Windows.Forms;

namespace VIGILClient.Garbenia.UI
{
    internal class GarbeniaEventsView : GarbeniaItemView
    {
        public GarbeniaEventItem AddEvent(API.EventInfo e, bool hasCameras)
        {
            string eventType = e.Reason ?? "Offline"; //if there are no reasons then its an offline event
            // The creation time is shown twice, once converted from UTC and once as the door's
            // local time unchanged; Alarmed is true only for the exact string "128".
            GarbeniaEventItem item = new GarbeniaEventItem()
            {
                DoorId = e.DoorId,
                DoorName = e.Door,
                PersonName = e.Who,
                ToZone = e.ToZone,
                EventType = eventType,
                LocalDate = e.CreatedUTC.ToLocalTime(),
                DoorDate = e.CreatedLocal,
                Alarmed = e.Alarmed == "128",
                HasCameras = hasCameras
            };

            AddItem(item);
                      
            return item;
        }
    }
}
