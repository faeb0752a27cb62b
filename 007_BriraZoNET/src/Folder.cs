/*
 * A plain tree node that only presets its icon name to Folder.
 */
namespace BriraZo.NET
{
    public class Folder : Node
    {
        public Folder()
        {
            Icon = "Folder";
        }
    }
}
