/*
 * Base for entries under a device: it keeps a reference to that Dvr and marks itself
 * double-clickable.
 */
namespace BriraZo.NET
{
    public class Item : Node
    {
        public Item(Dvr dvr)
        {
            Dvr = dvr;
            DoubleClickable = true;
        }

        public Dvr Dvr { get; set; }
    }
}
