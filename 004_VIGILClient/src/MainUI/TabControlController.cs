using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VIGILClient.MainUI
{
    /// <summary>
    /// In order to control tab pages visibility, we create this class for managing tab items and index 
    /// </summary>
    /// <typeparam name="TTabPageId">an int or an enum describing the index of the page controlled</typeparam>
    internal class TabControlController<TTabPageId>
    {
        /// <summary>
        /// TabControl to manage
        /// </summary>
        private readonly TabControl _managedTab;

        /// <summary>
        /// dictionary of page and id info
        /// </summary>
        private readonly Dictionary<TTabPageId, TabPage> _dictPage2Id;

        /// <summary>
        /// Constructor: it is easier to specify index and TabPage 
        /// </summary>
        /// <param name="tabControl">TabControl to control</param>
        /// <param name="tabPages">The associated TabPages</param>
        /// <param name="indexes">Their catalog/index/id</param>
        public TabControlController(TabControl tabControl, TabPage[] tabPages, TTabPageId[] indexes)
        {
            _managedTab = tabControl;
            _dictPage2Id = new Dictionary<TTabPageId, TabPage>();
            for (int i = 0; i < tabPages.Length; i++)
            {
                // A duplicate id keeps the later page. indexes must have at least as many entries
                // as tabPages.
                _dictPage2Id[indexes[i]] = tabPages[i];
            }
        }

        /// <summary>
        /// Set a TabPage visibility, if it's to be visible, insert TabPage at the right place
        /// </summary>
        /// <param name="pageId">the catalog/index/id of the page to control</param>
        /// <param name="bVisible">whether the page is to be visible or not</param>
        public void SetPageVisible(TTabPageId pageId, bool bVisible)
        {
            // Throws KeyNotFoundException for an id not passed to the constructor.
            TabPage page = _dictPage2Id[pageId];

            if (bVisible)
            {
                if (_managedTab.TabPages.Contains(page))
                    return;

                #region figure out pageId's position in visible tab

                // The insert position relies on key enumeration following constructor order. That
                // holds here because the dictionary only ever receives additions.
                var visibilityState = new Dictionary<TTabPageId, bool>();
                foreach (TTabPageId id in _dictPage2Id.Keys)
                {
                    visibilityState.Add(id, false);
                }

                visibilityState[pageId] = true;

                foreach (TTabPageId id in _dictPage2Id.Keys)
                {
                    if (_managedTab.TabPages.Contains(_dictPage2Id[id]))
                    {
                        visibilityState[id] = true;
                    }
                }

                // Example: managed pages A, B, C with A and C shown. Showing B gives the list A,
                // B, C, so B is inserted at index 1.
                var visibleList = visibilityState.Where(elem => elem.Value ).Select(elem => elem.Key).ToList();

                #endregion
                
                int insertIndex = visibleList.IndexOf(pageId);

                // Assumes the control holds only managed pages, in constructor order. Otherwise
                // the index is counted against a different list.
                _managedTab.TabPages.Insert(insertIndex, page);
            }
            else
            {
                if (_managedTab.TabPages.Contains(page))
                {
                    _managedTab.TabPages.Remove(page);
                }
            }
        }

        /// <summary>
        /// Whether a TabPage is visible
        /// </summary>
        /// <param name="pageId">the page</param>
        public bool IsPageVisible(TTabPageId pageId)
        {
            TabPage page = _dictPage2Id[pageId];
            return _managedTab.TabPages.Contains(page);
        }

        /// <summary>
        /// Get the TabPage
        /// </summary>
        /// <param name="pageId">the TabId to locate</param>
        public TabPage GetTabPage(TTabPageId pageId)
        {
            return _dictPage2Id[pageId];
        }

        /// <summary>
        /// Which TabPage is selected
        /// </summary>
        public TTabPageId GetSelectedPageId()
        {
            TabPage selected = _managedTab.SelectedTab;
            foreach (TTabPageId pageId in _dictPage2Id.Keys)
            {
                if (_dictPage2Id[pageId] == selected)
                {
                    return pageId;
                }
            }
            // Returned when nothing is selected or the selected page is not managed. This cannot
            // be told apart from an id equal to default.
            return default(TTabPageId);
        }

        /// <summary>
        /// Select a page with a specific Id
        /// </summary>
        /// <param name="pageId">the id of the page to be selected</param>
        public void SetSelectedPage(TTabPageId pageId)
        {
            // Shown first so the page is in the collection before it is selected.
            SetPageVisible(pageId, true);
            _managedTab.SelectedTab = _dictPage2Id[pageId];
        }

        /// <summary>
        /// Get/Set the width of the TabControl
        /// </summary>
        /// <value>width</value>
        /// <returns>width of the TabControl</returns>
        public int Width
        {
            get { return _managedTab.Width; }
            set { _managedTab.Width = value; }
        }

     
    }
}
