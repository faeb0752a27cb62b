/*
 * Lets floating forms be docked into tabs of the main window's tab container, either by dragging
 * them over it or through DockDockableForm. Each form forwards its window messages to ProcessProc:
 * while it is dragged, UpdateDockableForm hit-tests it against the container and adds or removes a
 * placeholder tab holding a shared drop panel, and when the drag ends SetBounds either docks the
 * form onto that panel or undocks it. All state is static and shared by every form: a registry of
 * docked forms keyed by GUID string, plus flags for an ongoing move or resize. Docked forms stay
 * separate top-level windows laid over their tab, so tab changes must show or hide them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.PInvoke;
using Vigil.Theme;

namespace VIGILClient.MainUI
{
    /// <summary>
    /// Static coordinator; every member works on the same shared registry and on
    /// Program.MainForm.TabContainer, so MainForm must exist before most methods run.
    /// </summary>
    public class DockController
    {
        /// <summary>
        /// A single drop panel and label serve every placeholder tab; CreateTab re-parents them, so
        /// only the newest placeholder tab holds them.
        /// </summary>
        private static readonly Panel m_pnlDockArea = new Panel();
        private static readonly Label m_lblDockArea = new Label();
        /// <summary>
        /// Registry keyed by the form's GUID string; the GUID is also the key of the form's tab
        /// page, which is how tabs and forms are matched.
        /// </summary>
        private static readonly List<CDockedForm> DockedForms = new List<CDockedForm>();
        /// <summary>
        /// True only while UpdateDockableForm runs from the moving message, telling it to use
        /// RectFormInMoving instead of asking the window for its rectangle.
        /// </summary>
        private static bool IsFormMoving = false;
        /// <summary>
        /// Set by the moving message and cleared when a move or resize ends; CheckTabVisibility
        /// does nothing while it is set.
        /// </summary>
        private static bool _moving;
        private static bool _sizing;
        private static Win32.RECT RectFormInMoving;

        public static bool AnyDocked()
        {
            return DockedForms.Count > 0;
        }

        public static bool IsFormDocked(string guid)
        {
            return DockedForms.Any(f => f.Guid == guid);
        }

        /// <summary>
        /// Adds the form to the registry on first sight, so even a form dragged nowhere near the
        /// container is registered until SetBounds undocks it. The form's top-left corner is then
        /// tested against the container: inside, a not-yet-docked form turns translucent and gets a
        /// placeholder tab (only while the sidebar shows); outside, an existing tab is removed and
        /// the form reverts to Undocked.
        /// </summary>
        private static void UpdateDockableForm(FormVigilBase form, string tabCaption)
        {
            if (DockedForms.All(f => f.Guid != form.GUID.ToString()))
            {
                DockedForms.Add(new CDockedForm
                {
                    Form = form,
                    Guid = form.GUID.ToString(),
                    DefaultHeight = form.Height,
                    DefaultWidth = form.Width,
                    TabCaption = tabCaption
                });
                form.DockStateChanged(true);
            }

            var mainTabContainer = Program.MainForm.TabContainer;
            var tabContainerRect = GetTabsContrainerScreenRect();
            // The returned rectangle is not used.
            GetFormScreenRect(form);

            var formCoord = new Win32.RECT();

            if (!IsFormMoving)
            {
                Win32.GetWindowRect(form.Handle.ToInt32(), ref formCoord);
            }
            else
            {
                formCoord = RectFormInMoving;
            }

            // Only the top-left point decides, so a form whose corner is outside the container is
            // treated as outside even if most of it overlaps.
            if (tabContainerRect.Contains(formCoord.Location))
            {
                if (form.DockStatus != DockStatus.Docked && Program.MainForm.IsSidebarShowing)
                {
                    form.Opacity = .6;

                    if (!mainTabContainer.TabPages.ContainsKey(form.GUID.ToString()))
                    {
                        CreateTab(form.GUID.ToString(), form.DockedImageKey);
                        form.DockStatus = DockStatus.PendingDock;
                    }
                }
            }
            else if (mainTabContainer.TabPages.ContainsKey(form.GUID.ToString()))
            {
                form.Opacity = 1;
                var selIndex = mainTabContainer.SelectedIndex;
                mainTabContainer.TabPages.RemoveByKey(form.GUID.ToString());
                // Keeps the previous selection when it is still valid, else selects the last tab;
                // e.g. index 3 of 4 tabs becomes 2 after removal leaves 3 tabs, and with no tabs
                // left it becomes -1.
                mainTabContainer.SelectedIndex = selIndex < mainTabContainer.TabCount ? selIndex : mainTabContainer.TabCount - 1;
                form.DockStatus = DockStatus.Undocked;
                ToggleTabVisible(mainTabContainer.SelectedIndex);
            }
        }

        /// <summary>
        /// Screen rectangle of the container's client area; in right-to-left layouts X is moved
        /// left by one width before it is returned.
        /// </summary>
        private static Rectangle GetTabsContrainerScreenRect()
        {
            var mainTabContainer = Program.MainForm.TabContainer;
            var tabContainerRect = mainTabContainer.RectangleToScreen(mainTabContainer.ClientRectangle);
            if (RightToLeftProvider.IsRightToLeft)
            {
                tabContainerRect.X -= tabContainerRect.Width;
            }

            return tabContainerRect;
        }

        private static Rectangle GetFormScreenRect(FormVigilBase form)
        {
            var formRect = form.RectangleToScreen(form.ClientRectangle);
            if (RightToLeftProvider.IsRightToLeft)
            {
                formRect.X -= formRect.Width;
            }

            return formRect;
        }

        /// <summary>
        /// Called when a drag ends and from the programmatic docking paths: a pending form is
        /// docked, anything else goes through Undock.
        /// </summary>
        private static void SetBounds(FormVigilBase form)
        {
            if (form == null)
            {
                return;
            }

            if (form.DockStatus == DockStatus.PendingDock || form.DockStatus == DockStatus.MinimizedAndPendingDock)
            {
                // Docked forms get a fixed tool-window frame with no minimize or maximize, so they
                // cannot be resized or minimized away from their tab.
                form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.Opacity = 1;

                form.DockStatus = DockStatus.Docked;
                // Status is set to Docked before sizing; the drop panel must already be parented
                // to the form's tab, as CreateTab leaves it, for its screen rectangle to be right.
                SetDockBound(form);

                var dockedForm = DockedForms.SingleOrDefault(f => f.Guid == form.GUID.ToString());
                {
                    if (dockedForm != null)
                    {
                        var tabPage = Program.MainForm?.TabContainer?.TabPages[form.GUID.ToString()];
                        if (tabPage != null)
                        {
                            // Replaces the placeholder text that CreateTab put on the tab with the
                            // caption saved in the registry.
                            tabPage.Text = dockedForm.TabCaption;
                        }
                    }
                }
            }
            else
            {
                Undock(form);
            }
        }

        /// <summary>
        /// Adds a tab keyed by GUID with a localized placeholder title, shows the docked forms
        /// belonging to it, hides other docked forms, and selects it. The drop panel and label are
        /// then moved into the new tab.
        /// </summary>
        private static void CreateTab(string guid, string imageKey)
        {
            var mainTabContainer = Program.MainForm.TabContainer;

            mainTabContainer.TabPages.Add(guid, Languages.GetLanString("IDS_DOCK"));
            ToggleTabVisible(mainTabContainer.TabPages.IndexOfKey(guid));
            mainTabContainer.SelectedIndex = mainTabContainer.TabPages.IndexOfKey(guid);

            if (!string.IsNullOrEmpty(imageKey))
            {
                mainTabContainer.TabPages[guid].ImageKey = imageKey;
            }

            m_pnlDockArea.Dock = DockStyle.Fill;
            m_pnlDockArea.Parent = mainTabContainer.SelectedTab;
            if (VigilThemeManager.CurrentTheme == VigilTheme.Dark)
            {
                m_pnlDockArea.BackColor = Color.FromArgb(20, 21, 27);
            }

            m_lblDockArea.Text = Languages.GetLanString("IDS_DROP_HERE_TO_DOCK");
            m_lblDockArea.ForeColor = Color.Gray;
            m_lblDockArea.BackColor = Color.Transparent;
            m_lblDockArea.Font = new Font(m_lblDockArea.Font, FontStyle.Bold);
            m_lblDockArea.Dock = DockStyle.Fill;
            m_lblDockArea.TextAlign = ContentAlignment.MiddleCenter;
            m_lblDockArea.Parent = m_pnlDockArea;

            // Adds the paint handler again on every call, so the panel may hold several
            // subscriptions.
            m_pnlDockArea.Paint += MPnlDockAreaPaint;
        }

        /// <summary>
        /// Draws a gray dashed frame inset 16 pixels on each side; a 400 by 300 panel gets a 368 by
        /// 268 frame starting at (16, 16).
        /// </summary>
        private static void MPnlDockAreaPaint(object sender, PaintEventArgs e)
        {
            using (var pen = new Pen(Color.Gray))
            {
                pen.DashStyle = DashStyle.Dash;
                var rect = m_pnlDockArea.ClientRectangle;
                rect.Inflate(-16, -16);
                e.Graphics.DrawRectangle(pen, rect);
            }
        }

        /// <summary>
        /// Places the form over a screen rectangle: the drop panel when docking, or the selected
        /// tab's client area when clientWindowMoving is true.
        /// </summary>
        private static void SetDockBound(FormVigilBase form, bool clientWindowMoving = false)
        {
            var mainTabContainer = Program.MainForm.TabContainer;

            Rectangle panelAreaRect;

            if (clientWindowMoving)
            {
                panelAreaRect = mainTabContainer.SelectedTab.RectangleToScreen(mainTabContainer.SelectedTab.ClientRectangle);
            }
            else
            {
                panelAreaRect = m_pnlDockArea.RectangleToScreen(m_pnlDockArea.ClientRectangle);
            }

            form.SetBounds(panelAreaRect.X, panelAreaRect.Y, panelAreaRect.Width, panelAreaRect.Height);
        }

        /// <summary>
        /// Repositions every registered form over the currently selected tab, so forms whose tab is
        /// not selected are also moved there.
        /// </summary>
        public static void UpdateDockBounds()
        {
            foreach (var dockedForm in DockedForms)
            {
                SetDockBound(dockedForm.Form, true);
            }
        }

        /// <summary>
        /// Removes the form's tab if present and, unless closing or disposed, shows it as Undocked.
        /// Any registry entry then restores its saved size, a sizable frame and the minimize and
        /// maximize boxes, is removed, and the form is told it is no longer docked.
        /// </summary>
        public static void Undock(FormVigilBase form, bool closing = false)
        {
            var mainTabContainer = Program.MainForm.TabContainer;
            if (mainTabContainer.TabPages.ContainsKey(form.GUID.ToString()))
            {
                var selIndex = mainTabContainer.SelectedIndex;
                mainTabContainer.TabPages.RemoveByKey(form.GUID.ToString());
                mainTabContainer.SelectedIndex = selIndex < mainTabContainer.TabCount ? selIndex : mainTabContainer.TabCount - 1;
                if (!form.IsDisposed && !closing)
                {
                    form.Visible = true;
                    form.DockStatus = DockStatus.Undocked;
                }
            }

            var dockedForm = DockedForms.SingleOrDefault(f => f.Guid == form.GUID.ToString());
            if (dockedForm != null)
            {
                form.Width = dockedForm.DefaultWidth;
                form.Height = dockedForm.DefaultHeight;

                form.FormBorderStyle = FormBorderStyle.Sizable;

                if (form.ShowIcon)
                {
                    form.ShowIcon = false;
                    form.ShowIcon = true;
                }

                form.MinimizeBox = true;
                form.MaximizeBox = true;
                DockedForms.Remove(dockedForm);

                dockedForm.Form.DockStateChanged(false);
            }
        }

        /// <summary>
        /// Dispatches the form's window messages; the handled codes are matched by their numeric
        /// values.
        /// </summary>
        public static void ProcessProc(Message m, FormVigilBase form, string tabCaption)
        {
            switch (m.Msg)
            {
                //moving form
                case 534:
                    _moving = true;
                    if (Program.MainForm == null)
                    {
                    }
                    else
                    {
                        IsFormMoving = true;
                        // The message's LParam carries the proposed window rectangle, which is
                        // used in place of the window's current position while moving.
                        RectFormInMoving = (Win32.RECT)m.GetLParam(typeof(Win32.RECT));
                        UpdateDockableForm(form, tabCaption);
                        IsFormMoving = false;
                    }

                    break;
                case 562:
                    {
                        // The end of a move or resize clears both flags, then SetBounds docks a
                        // form left in PendingDock or undocks it.
                        _sizing = false;
                        _moving = false;
                        SetBounds(form);
                        break;
                    }

                //sizing
                case 532:
                    {
                        // A maximized form's size is not recorded, so re-docking restores the last
                        // non-maximized size.
                        if (form.WindowState == FormWindowState.Maximized)
                        {
                        }
                        else
                        {
                            _sizing = true;
                            var dockedForm = DockedForms.SingleOrDefault(f => f.Guid == form.GUID.ToString());
                            if (dockedForm != null && form.Width > 0 && form.Height > 0)
                            {
                                //only save the new width and height when resizing to a new location on screen
                                //to keep the default width and height as the original width / height when first undocked for next re-docking
                                dockedForm.DefaultWidth = form.Width;
                                dockedForm.DefaultHeight = form.Height;
                            }
                        }

                        break;
                    }
                //moving window
                case 561:
                    {
                        // Rechecks only forms already in the registry and not being resized;
                        // IsFormMoving is false here, so the window's actual rectangle is used.
                        if (Program.MainForm != null && !_sizing && IsFormDocked(form.GUID.ToString()))
                        {
                            UpdateDockableForm(form, tabCaption);
                        }

                        break;
                    }
                case 6:
                    {
                        // Selects the form's tab when the form receives this message, keeping the
                        // tab and the front window matched.
                        var mainTabContainer = Program.MainForm.TabContainer;
                        if (mainTabContainer.TabPages.ContainsKey(form.GUID.ToString()))
                        {
                            mainTabContainer.SelectTab(mainTabContainer.TabPages[form.GUID.ToString()]);
                        }

                        break;
                    }
                // Both closing and closed messages undock with closing set, so a form being torn
                // down is not made visible again.
                case 2:
                    {
                        //form has been closed
                        Undock(form, true);
                        break;
                    }
                case 0x10:  //form is closing
                    {
                        Undock(form, true);
                        break;
                    }
            }
        }

        /// <summary>
        /// Shows the forms whose tab index matches and un-minimizes them; other Docked forms are
        /// hidden. It is skipped during a move, and matching forms show only while the container is
        /// visible.
        /// </summary>
        public static void CheckTabVisibility(int tabIndex)
        {
            if (_moving)
            {
                return;
            }

            var mainTabContainer = Program.MainForm.TabContainer;
            for (var i = 0; i < DockedForms.Count; i++)
            {
                var form = DockedForms[i];
                if (form.Form == null || form.Form.IsDisposed)
                {
                    continue;
                }
                if (mainTabContainer.TabPages.IndexOfKey(form.Guid) == tabIndex && mainTabContainer.Visible)
                {
                    form.Form.Show();
                    if (form.Form.WindowState == FormWindowState.Minimized)
                    {
                        form.Form.WindowState = FormWindowState.Normal;
                    }
                }
                else if (form.Form.DockStatus == DockStatus.Docked)
                {
                    form.Form.Hide();
                }
            }
        }

        /// <summary>
        /// Same show-or-hide pass as CheckTabVisibility but without the move and
        /// container-visibility checks, used when tabs are added or removed.
        /// </summary>
        private static void ToggleTabVisible(int tabIndex)
        {
            var mainTabContainer = Program.MainForm.TabContainer;
            for (var i = 0; i < DockedForms.Count; i++)
            {
                var form = DockedForms[i];
                if (form.Form == null || form.Form.IsDisposed)
                {
                    continue;
                }

                if (mainTabContainer.TabPages.IndexOfKey(form.Guid) == tabIndex)
                {
                    form.Form.Show();
                    if (form.Form.WindowState == FormWindowState.Minimized)
                    {
                        form.Form.WindowState = FormWindowState.Normal;
                    }
                }
                else if (form.Form.DockStatus == DockStatus.Docked)
                {
                    form.Form.Hide();
                }
            }
        }

        /// <summary>
        /// Docks without a drag. Already Docked forms are ignored; otherwise the form is
        /// registered, and if the sidebar is hidden it is hidden and marked MinimizedAndPendingDock
        /// for DockPendingForm, else it gets a tab and is docked at once.
        /// </summary>
        public static void DockDockableForm(FormVigilBase form, string tabCaption)
        {
            if (form.DockStatus == DockStatus.Docked)
            {
                return;
            }

            if (DockedForms.All(f => f.Guid != form.GUID.ToString()))
            {
                DockedForms.Add(new CDockedForm
                {
                    Form = form,
                    Guid = form.GUID.ToString(),
                    DefaultHeight = form.Height,
                    DefaultWidth = form.Width,
                    TabCaption = tabCaption
                });
                form.DockStateChanged(true);
            }

            if (!Program.MainForm.IsSidebarShowing)
            {
                //sidebar is disabled, don't need to dock on tab container now, delay until sidebar is showing
                form.Hide();
                form.DockStatus = DockStatus.MinimizedAndPendingDock;
                return;
            }

            CreateTab(form.GUID.ToString(), form.DockedImageKey);
            form.DockStatus = DockStatus.PendingDock;
            SetBounds(form);
        }

        /// <summary>
        /// Completes docking deferred while the sidebar was hidden; SetBounds docks these forms
        /// because MinimizedAndPendingDock counts as pending.
        /// </summary>
        public static void DockPendingForm()
        {
            for (var i = 0; i < DockedForms.Count; i++)
            {
                if (DockedForms[i].Form.DockStatus == DockStatus.MinimizedAndPendingDock)
                {
                    CreateTab(DockedForms[i].Form.GUID.ToString(), DockedForms[i].Form.DockedImageKey);
                    SetBounds(DockedForms[i].Form);
                }
            }
        }
    }
}
