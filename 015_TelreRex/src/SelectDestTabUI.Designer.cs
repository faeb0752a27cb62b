using System.ComponentModel;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Controls;

namespace TelreRex
{
    partial class SelectDestTabUI
    {
        private IContainer? components = null;

        private VigilTabControl tabDest;
        private TabPage tabLocal;
        private TabPage tabRemote;
        private VigilTreeView tvwLocal;
        private VigilTreeView tvwRemote;
        private TableLayoutPanel tableLayoutPanel1;

        private void InitializeComponent()
        {
            tabDest = new VigilTabControl();
            tabLocal = new TabPage();
            tvwLocal = new VigilTreeView();
            tabRemote = new TabPage();
            tvwRemote = new VigilTreeView();
            tableLayoutPanel1 = new TableLayoutPanel();
            tabDest.SuspendLayout();
            tabLocal.SuspendLayout();
            tabRemote.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tabDest
            // 
            tabDest.Controls.Add(tabLocal);
            tabDest.Controls.Add(tabRemote);
            tabDest.Dock = System.Windows.Forms.DockStyle.Fill;
            tabDest.IsSuppressSelectedIndexChangedEvent = false;
            tabDest.IsSuppressSelectingEvent = false;
            tabDest.Location = new System.Drawing.Point(4, 3);
            tabDest.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabDest.Name = "tabDest";
            tabDest.SelectedIndex = 0;
            tabDest.Size = new System.Drawing.Size(452, 236);
            tabDest.TabIndex = 0;
            tabDest.SelectedIndexChanged += tabDest_SelectedIndexChanged;
            // 
            // tabLocal
            // 
            tabLocal.Controls.Add(tvwLocal);
            tabLocal.Location = new System.Drawing.Point(4, 24);
            tabLocal.Margin = new System.Windows.Forms.Padding(2);
            tabLocal.Name = "tabLocal";
            tabLocal.Padding = new System.Windows.Forms.Padding(2);
            tabLocal.Size = new System.Drawing.Size(444, 208);
            tabLocal.TabIndex = 0;
            tabLocal.Text = "Local Destinations";
            tabLocal.UseVisualStyleBackColor = true;
            // 
            // tvwLocal
            // 
            tvwLocal.CheckBoxes = true;
            tvwLocal.Dock = System.Windows.Forms.DockStyle.Fill;
            tvwLocal.Location = new System.Drawing.Point(2, 2);
            tvwLocal.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tvwLocal.Name = "tvwLocal";
            tvwLocal.Size = new System.Drawing.Size(440, 204);
            tvwLocal.TabIndex = 0;
            tvwLocal.BeforeLabelEdit += tvwLocal_BeforeLabelEdit;
            tvwLocal.AfterLabelEdit += tvwLocal_AfterLabelEdit;
            tvwLocal.AfterCheck += tvwLocal_AfterCheck;
            tvwLocal.AfterSelect += tvwLocal_AfterSelect;
            // 
            // tabRemote
            // 
            tabRemote.Controls.Add(tvwRemote);
            tabRemote.Location = new System.Drawing.Point(4, 24);
            tabRemote.Margin = new System.Windows.Forms.Padding(2);
            tabRemote.Name = "tabRemote";
            tabRemote.Padding = new System.Windows.Forms.Padding(2);
            tabRemote.Size = new System.Drawing.Size(444, 208);
            tabRemote.TabIndex = 1;
            tabRemote.Text = "Remote Destinations";
            tabRemote.UseVisualStyleBackColor = true;
            // 
            // tvwRemote
            // 
            tvwRemote.CheckBoxes = true;
            tvwRemote.Dock = System.Windows.Forms.DockStyle.Fill;
            tvwRemote.Location = new System.Drawing.Point(2, 2);
            tvwRemote.Margin = new System.Windows.Forms.Padding(2);
            tvwRemote.Name = "tvwRemote";
            tvwRemote.Size = new System.Drawing.Size(440, 204);
            tvwRemote.TabIndex = 0;
            tvwRemote.BeforeLabelEdit += tvwRemote_BeforeLabelEdit;
            tvwRemote.AfterLabelEdit += tvwRemote_AfterLabelEdit;
            tvwRemote.AfterCheck += tvwRemote_AfterCheck;
            tvwRemote.AfterSelect += tvwRemote_AfterSelect;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tabDest, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            tableLayoutPanel1.Size = new System.Drawing.Size(460, 242);
            tableLayoutPanel1.TabIndex = 3;
            // 
            // SelectDestTabUI
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanel1);
            Margin = new System.Windows.Forms.Padding(2);
            Name = "SelectDestTabUI";
            Size = new System.Drawing.Size(460, 242);
            tabDest.ResumeLayout(false);
            tabLocal.ResumeLayout(false);
            tabRemote.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
