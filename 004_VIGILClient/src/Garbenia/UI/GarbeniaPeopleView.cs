/*
 * Builds a person item from a PersonInfo, joining the first and last names with a space, adds it
 * through AddItem and returns it to the caller.
 */
using System.Windows.Forms;
using VIGILClient.Garbenia.API;

namespace VIGILClient.Garbenia.UI;

public class GarbeniaPeopleView : GarbeniaItemView
{
    public GarbeniaPersonItem AddPerson(PersonInfo p)
    {
        GarbeniaPersonItem item = new GarbeniaPersonItem()
        {
            Id = p.Id,
            PersonName = p.FirstName + " " + p.LastName,
            CardNumber = p.CardNumber,
            CardStatus = p.CardStatus
        };
        AddItem(item);
        return item;
    }
}
