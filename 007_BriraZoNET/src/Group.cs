/*
 * Base for category nodes; every group starts hidden until IsVisible is set true.
 */
namespace BriraZo.NET
{
    public class Group : Node
    {
        protected Group()
        {
            IsVisible = false;
        }
    }
}
