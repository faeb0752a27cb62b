/*
 * Base device node that is double-clickable, holds identifying strings, and lets subclasses
 * replace Children from a default template. On a plain Dvr that template is empty and Children
 * stays as it was.
 */
namespace BriraZo.NET
{
    public class Dvr : Node
    {
        public Dvr()
        {
            DoubleClickable = true;
        }

        public string Guid { get; set; }

        public string ServerGroupData { get; set; }

        public string Path { get; set; }

        public virtual void InitializeChildrenWithDefaultTemplate()
        {
           
        }       
    }
}
