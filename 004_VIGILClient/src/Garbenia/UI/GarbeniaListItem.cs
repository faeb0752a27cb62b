/*
 * Holds one checkable list entry; ToString returns Name, the text the list shows.
 */
namespace VIGILClient.Garbenia.UI;

public class GarbeniaListItem
{
    #region Properties

    public string Name { get; set; }

    public string Id { get; set; }

    public int Level { get; set; }

    public bool Checked { get; set; }

    #endregion Properties

    public override string ToString() => Name;
}
