using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Vigil.Gui.Controls
{
    /// <summary>
    /// A list view with collapsible groups, a sort arrow in the sorted column's header and paint
    /// suspension. Groups collapse and headers show arrows through the Windows list view itself;
    /// where that is not there (Mono), the collapsed state is only kept, not drawn.
    /// </summary>
    public class VigilListView : ListView
    {
        private static readonly bool Native = Environment.OSVersion.Platform == PlatformID.Win32NT;

        private readonly HashSet<ListViewGroup> collapsedGroups = new HashSet<ListViewGroup>();
        private HashSet<string> savedExpandedGroups = new HashSet<string>();

        public void SuspendPaint() => BeginUpdate();

        public void ResumePaint() => EndUpdate();

        public void CollapseGroup(ListViewGroup group) => SetGroupCollapsed(group, true);

        public void ExpandGroup(ListViewGroup group) => SetGroupCollapsed(group, false);

        /// <summary>Remembers, by name, which groups are open, e.g. before the groups are rebuilt.</summary>
        public void SaveGroupState()
        {
            savedExpandedGroups = new HashSet<string>(Groups.Cast<ListViewGroup>()
                .Where(g => !IsGroupCollapsed(g)).Select(g => g.Name));
        }

        /// <summary>Opens the groups whose names were open at SaveGroupState and collapses the rest.</summary>
        public void RestoreGroupState()
        {
            collapsedGroups.RemoveWhere(g => !Groups.Contains(g));
            foreach (ListViewGroup group in Groups)
            {
                SetGroupCollapsed(group, !savedExpandedGroups.Contains(group.Name));
            }
        }

        /// <summary>Shows the arrow of the current Sorting in the column's header and clears the others.</summary>
        public void SetSortIcon(int column)
        {
            if (!Native)
            {
                return;
            }
            IntPtr header = SendMessage(Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
            for (int i = 0; i < Columns.Count; i++)
            {
                var item = new HDITEM { mask = HDI_FORMAT };
                SendMessage(header, HDM_GETITEMW, (IntPtr)i, ref item);
                item.fmt &= ~(HDF_SORTUP | HDF_SORTDOWN);
                if (i == column && Sorting != SortOrder.None)
                {
                    item.fmt |= Sorting == SortOrder.Ascending ? HDF_SORTUP : HDF_SORTDOWN;
                }
                SendMessage(header, HDM_SETITEMW, (IntPtr)i, ref item);
            }
        }

        private bool IsGroupCollapsed(ListViewGroup group)
        {
            if (Native && IsHandleCreated)
            {
                int state = (int)SendMessage(Handle, LVM_GETGROUPSTATE, (IntPtr)GroupId(group), (IntPtr)LVGS_COLLAPSED);
                return (state & LVGS_COLLAPSED) != 0;
            }
            return collapsedGroups.Contains(group);
        }

        private void SetGroupCollapsed(ListViewGroup group, bool collapsed)
        {
            if (collapsed)
            {
                collapsedGroups.Add(group);
            }
            else
            {
                collapsedGroups.Remove(group);
            }
            if (Native && IsHandleCreated)
            {
                var info = new LVGROUP
                {
                    cbSize = Marshal.SizeOf(typeof(LVGROUP)),
                    mask = LVGF_STATE,
                    stateMask = LVGS_COLLAPSIBLE | LVGS_COLLAPSED,
                    state = LVGS_COLLAPSIBLE | (collapsed ? LVGS_COLLAPSED : 0)
                };
                SendMessage(Handle, LVM_SETGROUPINFO, (IntPtr)GroupId(group), ref info);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            foreach (ListViewGroup group in collapsedGroups.Where(Groups.Contains).ToList())
            {
                SetGroupCollapsed(group, true);
            }
        }

        /// <summary>The id the Windows list view knows the group by.</summary>
        private static int GroupId(ListViewGroup group)
        {
            return (int)typeof(ListViewGroup).GetProperty("ID", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(group, null);
        }

        private const int LVM_GETHEADER = 0x101F;
        private const int LVM_SETGROUPINFO = 0x1093;
        private const int LVM_GETGROUPSTATE = 0x105C;
        private const int LVGF_STATE = 0x4;
        private const int LVGS_COLLAPSED = 0x1;
        private const int LVGS_COLLAPSIBLE = 0x8;
        private const int HDM_GETITEMW = 0x120B;
        private const int HDM_SETITEMW = 0x120C;
        private const int HDI_FORMAT = 0x4;
        private const int HDF_SORTDOWN = 0x200;
        private const int HDF_SORTUP = 0x400;

        [StructLayout(LayoutKind.Sequential)]
        private struct LVGROUP
        {
            public int cbSize;
            public int mask;
            public IntPtr pszHeader;
            public int cchHeader;
            public IntPtr pszFooter;
            public int cchFooter;
            public int iGroupId;
            public int stateMask;
            public int state;
            public int uAlign;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct HDITEM
        {
            public int mask;
            public int cxy;
            public IntPtr pszText;
            public IntPtr hbm;
            public int cchTextMax;
            public int fmt;
            public IntPtr lParam;
            public int iImage;
            public int iOrder;
            public uint type;
            public IntPtr pvFilter;
            public uint state;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref LVGROUP lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref HDITEM lParam);
    }
}
