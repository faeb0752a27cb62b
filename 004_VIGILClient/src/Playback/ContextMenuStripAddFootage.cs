/*
 * Offers a context menu of preset minute amounts for adding footage, built on the shared context
 * menu base. Each item's Tag holds its number of minutes, and LoadResourceStrings turns that
 * number into a localized label; items without an integer Tag are hidden.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;
using Vigil.Localization;

namespace VIGILClient.Playback
{
    public class ContextMenuStripAddFootage : ContextMenuStripBase
    {
        private IContainer components;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;

        public bool AddFootageToStart { get; set; }

        public ContextMenuStripAddFootage() : base()
        {
            InitializeComponent();
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            // Relies on the Tags set in InitializeComponent: 5, 10, 15, 20, 30, 45 and 60 minutes.
            foreach (ToolStripMenuItem item in Items)
            {
                // A null Tag becomes an empty string, which fails to parse, so the item is hidden
                // instead of showing its designer text.
                if (int.TryParse(item.Tag?.ToString() ?? "", out int nAddMinutes))
                {
                    item.Text = $"{nAddMinutes} {Languages.GetLanString("IDS_CAP_MINUTES", false)}";
                }
                else
                {
                    item.Visible = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            toolStripMenuItem1 = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripMenuItem();
            toolStripMenuItem4 = new ToolStripMenuItem();
            toolStripMenuItem5 = new ToolStripMenuItem();
            toolStripMenuItem6 = new ToolStripMenuItem();
            toolStripMenuItem7 = new ToolStripMenuItem();
            SuspendLayout();
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(180, 22);
            toolStripMenuItem1.Tag = "5";
            toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(180, 22);
            toolStripMenuItem2.Tag = "10";
            toolStripMenuItem2.Text = "toolStripMenuItem2";
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new Size(180, 22);
            toolStripMenuItem3.Tag = "15";
            toolStripMenuItem3.Text = "toolStripMenuItem3";
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new Size(180, 22);
            toolStripMenuItem4.Tag = "20";
            toolStripMenuItem4.Text = "toolStripMenuItem4";
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new Size(180, 22);
            toolStripMenuItem5.Tag = "30";
            toolStripMenuItem5.Text = "toolStripMenuItem5";
            // 
            // toolStripMenuItem6
            // 
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new Size(180, 22);
            toolStripMenuItem6.Tag = "45";
            toolStripMenuItem6.Text = "toolStripMenuItem6";
            // 
            // toolStripMenuItem7
            // 
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Size = new Size(32, 19);
            toolStripMenuItem7.Tag = "60";
            toolStripMenuItem7.Text = "toolStripMenuItem7";
            // 
            // ContextMenuStripAddFootage
            // 
            Items.AddRange(new ToolStripItem[]
            {
                toolStripMenuItem1,
                toolStripMenuItem2,
                toolStripMenuItem3,
                toolStripMenuItem4,
                toolStripMenuItem5,
                toolStripMenuItem6,
                toolStripMenuItem7
            });
            Size = new Size(181, 136);
            ResumeLayout(false);
        }
    }
}
