using System;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Theme;

namespace Vigil.Gui.Forms
{
    /// <summary>
    /// Where a dockable form stands with the main window's dock tabs; the dock controller sets it.
    /// </summary>
    public enum DockStatus
    {
        Undocked,
        PendingDock,
        MinimizedAndPendingDock,
        Docked
    }

    /// <summary>
    /// Base of the client's forms. A form builds its controls in InitializeComponent and then calls
    /// InitializeVigilForm, which applies the current theme and the reading direction, loads the
    /// localized texts and icons through the overridable Load* methods, orders the tab stops and
    /// gives the form a chance to scale what WinForms does not scale itself.
    /// </summary>
    public class FormVigilBase : Form
    {
        /// <summary>Identifies the form, e.g. as the key of its dock tab.</summary>
        public Guid GUID { get; } = Guid.NewGuid();

        public DockStatus DockStatus { get; set; } = DockStatus.Undocked;

        /// <summary>Image key of the dock tab that shows this form while docked.</summary>
        public string DockedImageKey { get; set; } = string.Empty;

        /// <summary>A form that sets this is never offered to the dock controller.</summary>
        public bool DisableDocking { get; set; }

        /// <summary>Keeps the tab order of the designer instead of ordering it by position.</summary>
        public bool DisableAutoTabOrder { get; set; }

        /// <summary>Keeps the form left-to-right for a right-to-left language.</summary>
        public bool DisableAutoRTL { get; set; }

        /// <param name="showRestore">false takes the restore (maximize) box off the title bar.</param>
        /// <param name="minWidth">the narrowest width the user can size the form to.</param>
        public void InitializeVigilForm(bool showRestore = true, int minWidth = 0)
        {
            SuspendLayout();
            if (!showRestore)
            {
                MaximizeBox = false;
            }
            if (minWidth > 0)
            {
                MinimumSize = new Size(minWidth, MinimumSize.Height);
            }
            VigilThemeManager.ApplyTheme(this);
            if (!DisableAutoRTL && RightToLeftProvider.IsRightToLeft)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
                FixRTLLayout();
            }
            LoadResourceStrings();
            LoadResourceIcons();
            if (!DisableAutoTabOrder)
            {
                TabOrder.ByPosition(this);
            }
            PerformCustomScaling(AutoScaleFactor, DpiFactor());
            ResumeLayout(true);
        }

        private static SizeF DpiFactor()
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                return new SizeF(g.DpiX / 96f, g.DpiY / 96f);
            }
        }

        /// <summary>Sets the form's texts from the language table.</summary>
        protected virtual void LoadResourceStrings()
        {
        }

        /// <summary>Sets the form's icons and images for the current theme.</summary>
        protected virtual void LoadResourceIcons()
        {
        }

        /// <summary>
        /// Runs only for a right-to-left language, after the form is mirrored, for the parts that
        /// mirroring leaves wrong; the form itself has none.
        /// </summary>
        protected virtual void FixRTLLayout()
        {
        }

        /// <summary>
        /// Scales what WinForms does not: list view column widths follow the font factor.
        /// </summary>
        protected virtual void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
        {
            if (fontFactor.Width == 1f)
            {
                return;
            }
            foreach (Control control in ContainerHelper.Controls(this))
            {
                if (control is ListView listView)
                {
                    foreach (ColumnHeader column in listView.Columns)
                    {
                        column.Width = (int)(column.Width * fontFactor.Width);
                    }
                }
            }
        }

        /// <summary>Called by the dock controller when the form joins or leaves the dock tabs.</summary>
        public virtual void DockStateChanged(bool isDocked)
        {
        }
    }
}
