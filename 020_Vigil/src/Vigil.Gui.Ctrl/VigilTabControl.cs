using System.Collections.Generic;
using System.Windows.Forms;

namespace Vigil.Gui.Ctrl
{
    public class VigilTabControl : TabControl
    {
        private readonly Dictionary<string, KeyValuePair<int, TabPage>> hiddenPages = new Dictionary<string, KeyValuePair<int, TabPage>>();

        /// <summary>While set, a change of the selected page raises no SelectedIndexChanged.</summary>
        public bool IsSuppressSelectedIndexChangedEvent { get; set; }

        /// <summary>While set, a page change raises no Selecting.</summary>
        public bool IsSuppressSelectingEvent { get; set; }

        /// <summary>
        /// Hides the named page by taking it out of the tabs, or shows it again at the place it had.
        /// </summary>
        public void SetTabPageVisible(string pageName, bool visible)
        {
            if (!visible && TabPages.ContainsKey(pageName))
            {
                TabPage page = TabPages[pageName];
                hiddenPages[pageName] = new KeyValuePair<int, TabPage>(TabPages.IndexOf(page), page);
                TabPages.Remove(page);
            }
            else if (visible && hiddenPages.TryGetValue(pageName, out KeyValuePair<int, TabPage> hidden))
            {
                hiddenPages.Remove(pageName);
                TabPages.Insert(System.Math.Min(hidden.Key, TabPages.Count), hidden.Value);
            }
        }

        protected override void OnSelectedIndexChanged(System.EventArgs e)
        {
            if (!IsSuppressSelectedIndexChangedEvent)
            {
                base.OnSelectedIndexChanged(e);
            }
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            if (!IsSuppressSelectingEvent)
            {
                base.OnSelecting(e);
            }
        }
    }
}
