using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Vigil.Gui
{
    public static class ContainerHelper
    {
        /// <summary>Every control inside the container, at any depth, parents before children.</summary>
        public static IEnumerable<Control> Controls(Control container)
        {
            foreach (Control control in container.Controls)
            {
                yield return control;
                foreach (Control child in Controls(control))
                {
                    yield return child;
                }
            }
        }
    }

    /// <summary>
    /// Numbers the tab stops of each container from top to bottom and, within a row, in reading
    /// order, so the designer's creation order does not decide where Tab goes next.
    /// </summary>
    internal static class TabOrder
    {
        internal static void ByPosition(Control container)
        {
            bool rightToLeft = RightToLeftProvider.IsRightToLeft;
            var ordered = container.Controls.Cast<Control>()
                .OrderBy(c => c.Top)
                .ThenBy(c => rightToLeft ? -c.Right : c.Left)
                .ToList();
            for (int i = 0; i < ordered.Count; i++)
            {
                ordered[i].TabIndex = i;
                ByPosition(ordered[i]);
            }
        }
    }
}
