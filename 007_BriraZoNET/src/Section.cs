/*
 * Base for sections, which record their ServerGroup as Parent and start expanded.
 */
namespace BriraZo.NET
{
    public class Section : Node
    {       
        protected Section(ServerGroup group)
        {
            Parent = group;
            IsExpanded = true;
        }       
    }
}
