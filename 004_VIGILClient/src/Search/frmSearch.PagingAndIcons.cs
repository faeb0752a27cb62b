/*
 * Handles the search form's page-number box, click toggling of the server check boxes, and loading
 * of themed icons. The box shows a one-based page number while currentPage is zero-based, so the
 * handlers convert between the two. On Enter, the typed page is clamped to the pages in
 * pageServers, and DisplayResults runs only when the page changes. Icons come either from the
 * themed image list or from single theme resources.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui.Controls;
using Vigil.Gui.Forms;
using Vigil.Theme;
using Vigil.Utils;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.WndStatusSerializer;

namespace VIGILClient.Search;

internal partial class frmSearch : FormVigilBase, ISearchForm, IWndStatusSerializable
{
    private void PageControlText_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Checks if entered key is not a number and overrides the key pressed
        if (!char.IsNumber(e.KeyChar))
        {
            e.Handled = true;
            return;
        }
    }

    private void PageControlText_Leave(object sender, EventArgs e)
    {
        // Leaving the box discards any unsubmitted edit and shows the current page again, so
        // currentPage 0 displays as 1.
        pageControlText.Text = (currentPage + 1).ToString();
    }

    private void PageControlText_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter)
        {
            // Displays the page number set at page control
            int pageNumber = Math.Max(0, Math.Min(pageServers.Count - 1, NoneExceptionConvert.ToInt32WithDefault(pageControlText.Text, 0) - 1));
            // The typed value is made zero-based and clamped. With 5 pages, typing 9 gives 8 and
            // then 4, while typing 0 or non-numeric text gives -1 and then 0.
            if (pageNumber != currentPage)
            {
                DisplayResults(pageNumber);
            }
            else
            {
                // A value that clamps to the current page only rewrites the box with the
                // normalized number.
                pageControlText.Text = (currentPage + 1).ToString();
            }
        }
    }

    private void LstServers_MouseClick(object sender, MouseEventArgs e)
    {
        if (!MultiSearchSupported || lstServers.Items.Count <= 1)
        {
            return;
        }

        // Find the item. (If no item is found, this returns -1.).
        int itemIndex = lstServers.IndexFromPoint(e.Location);

        // If the click is on an item, toggle its check state.
        if (itemIndex >= 0)
        {
            // Create a Graphics object for this CheckedListBox.
            using Graphics g = Graphics.FromHwnd(lstServers.Handle);
            // Get the CheckBox width.
            Size checkBoxSize = CheckBoxRenderer.GetGlyphSize(g, System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            // If the click is on the CheckBox component of the item.
            if (e.X < checkBoxSize.Width)
            {
                // The new state is taken from the state at click time. BeginInvoke queues the set
                // on the UI thread, so it runs after this click handler returns.
                bool checkVal = !lstServers.GetItemChecked(itemIndex);
                BeginInvoke(() =>
                {
                    lstServers.SetItemChecked(itemIndex, checkVal);
                });
            }
        }
    }

    protected override void LoadResourceIcons()
    {
        // The image list is passed by ref so the theme manager can replace it before the keyed
        // lookups below read from it.
        VigilThemeManager.LoadResourceIconsForImageList(ref imageListSearchResult);

        visual.Image = imageListSearchResult.Images["visual"];
        tabular.Image = imageListSearchResult.Images["tabular"];
        zoomin.Image = imageListSearchResult.Images["zoomin"];
        zoomout.Image = imageListSearchResult.Images["zoomout"];
        reloadVideo.Image = imageListSearchResult.Images["reloadvideo"];
        loadselected.Image = imageListSearchResult.Images["loadselected"];

        loadall.Image = VigilThemeManager.LoadResourceIcon(loadall.Image, "allfootage");
        searchButton.Image = VigilThemeManager.LoadResourceIcon(searchButton.Image, "search2");
        customSearchButton.Image = VigilThemeManager.LoadResourceIcon(customSearchButton.Image, "search2");
        resetButton.Image = VigilThemeManager.LoadResourceIcon(resetButton.Image, "reset");
        viewsDropdown.Image = VigilThemeManager.LoadResourceIcon(viewsDropdown.Image, "views");


        dataButton.Image = VigilThemeManager.LoadResourceIcon(dataButton.Image, "vpos");
        Icon = VigilThemeManager.LoadResourceIcon(Icon, "custom_search_ico");
    }
}
