using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using VIGILClient;

namespace VIGILClient.MainUI
{
    internal partial class MDIForm1 : Vigil.Gui.Forms.FormVigilBase, VIGILClient.Garbenia.UI.IGarbeniaUI
    {
        /// <summary>
        /// Must run last, as it resumes layout and ends each control's initialization.
        /// </summary>
        private void InitializeComponentPart5()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MDIForm1));
            contextMenuAutoView.Name = "contextMenuAutoView";
            contextMenuAutoView.Size = new Size(216, 70);
            contextMenuAutoView.Opening += ContextMenuAutoView_Opening;

            mnuAutoViewAdd.Name = "mnuAutoViewAdd";
            mnuAutoViewAdd.Size = new Size(215, 22);
            mnuAutoViewAdd.Text = "_Add AutoView Button";
            mnuAutoViewAdd.Click += MnuAutoViewAdd_Click;

            mnuAutoViewEdit.Name = "mnuAutoViewEdit";
            mnuAutoViewEdit.Size = new Size(215, 22);
            mnuAutoViewEdit.Text = "_Edit AutoView Button";
            mnuAutoViewEdit.Click += MnuAutoViewEdit_Click;

            mnuAutoViewRemove.Name = "mnuAutoViewRemove";
            mnuAutoViewRemove.Size = new Size(215, 22);
            mnuAutoViewRemove.Text = "_Remove AutoView Button";
            mnuAutoViewRemove.Click += MnuAutoViewRemove_Click;

            panelBottomLine.BackColor = Color.White;
            panelBottomLine.Controls.Add(panelBottomLineIn);
            panelBottomLine.Location = new Point(356, 633);
            panelBottomLine.Margin = new Padding(0);
            panelBottomLine.Name = "panelBottomLine";
            panelBottomLine.Padding = new Padding(0, 0, 0, 1);
            panelBottomLine.Size = new Size(572, 27);
            panelBottomLine.TabIndex = 67;

            panelBottomLineIn.BackColor = Color.Black;
            panelBottomLineIn.Dock = DockStyle.Fill;
            panelBottomLineIn.Location = new Point(0, 0);
            panelBottomLineIn.Name = "panelBottomLineIn";
            panelBottomLineIn.Size = new Size(572, 26);
            panelBottomLineIn.TabIndex = 0;

            panelSideLine.BackColor = Color.White;
            panelSideLine.Controls.Add(panelSideLineIn);
            panelSideLine.Location = new Point(959, 632);
            panelSideLine.Margin = new Padding(0);
            panelSideLine.Name = "panelSideLine";
            panelSideLine.Padding = new Padding(0, 0, 0, 1);
            panelSideLine.Size = new Size(572, 27);
            panelSideLine.TabIndex = 72;

            panelSideLineIn.BackColor = Color.Black;
            panelSideLineIn.Dock = DockStyle.Fill;
            panelSideLineIn.Location = new Point(0, 0);
            panelSideLineIn.Name = "panelSideLineIn";
            panelSideLineIn.Size = new Size(572, 26);
            panelSideLineIn.TabIndex = 0;

            tmrDisplayServerIssues.Enabled = true;
            tmrDisplayServerIssues.Interval = 60000;
            tmrDisplayServerIssues.Tick += TmrDisplayServerIssues_Tick;

            tmrAutologonServers.Tick += TmrAutologonServers_Tick;

            tmrCheckLogoffServers.Enabled = true;
            tmrCheckLogoffServers.Interval = 1000;
            tmrCheckLogoffServers.Tick += TmrCheckLogoffServers_Tick;

            contextMenuViews.ImageScalingSize = new Size(20, 20);
            contextMenuViews.Items.AddRange(new ToolStripItem[] { contextMenuViewsRename, contextMenuViewsViewNotes });
            contextMenuViews.Name = "contextMenuViews";
            contextMenuViews.Size = new Size(139, 48);

            contextMenuViewsRename.Name = "contextMenuViewsRename";
            contextMenuViewsRename.Size = new Size(138, 22);
            contextMenuViewsRename.Text = "_Rename";
            contextMenuViewsRename.Click += ContextMenuViewsRename_Click;

            contextMenuViewsViewNotes.Name = "contextMenuViewsViewNotes";
            contextMenuViewsViewNotes.Size = new Size(138, 22);
            contextMenuViewsViewNotes.Text = "_View Notes";
            contextMenuViewsViewNotes.Click += ContextMenuViewsViewNotes_Click;

            mnuSitesRightClick.Items.AddRange(new ToolStripItem[] { mnuSitesRightClickAddServer });
            mnuSitesRightClick.Name = "mnuSitesRightClick";
            mnuSitesRightClick.Size = new Size(137, 26);

            mnuSitesRightClickAddServer.Name = "mnuSitesRightClickAddServer";
            mnuSitesRightClickAddServer.Size = new Size(136, 22);
            mnuSitesRightClickAddServer.Text = "_Add Server";
            mnuSitesRightClickAddServer.Click += MnuSitesRightClickAddServer_Click;

            AutoScaleDimensions = new SizeF(6, 13);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Black;
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new Size(1198, 689);
            Controls.Add(panelSideLine);
            Controls.Add(panelBottomLine);
            Controls.Add(tableLayoutAutoView);
            Controls.Add(pnlForClosingAllWindows);
            Controls.Add(splitterSide);
            Controls.Add(pnlSiteAndCameraGroups);
            Controls.Add(pnlTop);
            Controls.Add(MainMenu);
            Controls.Add(toolStripPanelLeft);
            Controls.Add(toolStripPanelRight);
            Controls.Add(pnlFullScreen);
            Controls.Add(toolStripPanelBottom);
            Font = new Font("Tahoma", 8.25f);
            Icon = (Icon)resources.GetObject("$this.Icon");
            IsMdiContainer = true;
            KeyPreview = true;
            Location = new Point(15, 57);
            MainMenuStrip = MainMenu;
            MinimumSize = new Size(800, 700);
            Name = "MDIForm1";
            RightToLeft = RightToLeft.No;
            WindowState = FormWindowState.Maximized;

            FormClosing += MDIForm1_FormClosing;
            FormClosed += MDIForm1_FormClosed;
            Load += MDIForm1_Load;
            LocationChanged += MDIForm1_LocationChanged;
            SizeChanged += MDIForm1_SizeChanged;
            KeyDown += MDIForm1_KeyDown;

            MainMenu.ResumeLayout(false);
            MainMenu.PerformLayout();
            mnuSmartSearch.ResumeLayout(false);
            mnuCopy.ResumeLayout(false);
            mnuPrint.ResumeLayout(false);
            mnuCameraRightClick.ResumeLayout(false);
            mnuAudioRightClick.ResumeLayout(false);
            mnuServerRightClick.ResumeLayout(false);
            mnuServerRootRightClick.ResumeLayout(false);
            sb.ResumeLayout(false);
            sb.PerformLayout();
            fraAudio.ResumeLayout(false);
            fraAudio.PerformLayout();
            tableLayoutPanelAudio.ResumeLayout(false);
            tableLayoutPanelAudio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(sldDetect)).EndInit();
            sstModular.ResumeLayout(false);
            sstModular_TabPageLive.ResumeLayout(false);
            sstModular_TabPageLive.PerformLayout();
            tbrLive.ResumeLayout(false);
            tbrLive.PerformLayout();
            sstMain.ResumeLayout(false);
            sstMain_TabPageGroup.ResumeLayout(false);
            sstMain_TabPageGroup.PerformLayout();
            tbrGroups.ResumeLayout(false);
            tbrGroups.PerformLayout();
            sstMain_TabPageSites.ResumeLayout(false);
            sstMain_TabPageSites.PerformLayout();
            splitSites.Panel1.ResumeLayout(false);
            splitSites.Panel1.PerformLayout();
            splitSites.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitSites)).EndInit();
            splitSites.ResumeLayout(false);
            tableLayoutPanelSearch.ResumeLayout(false);
            tableLayoutPanelSearch.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(sldDetection)).EndInit();
            pnlSiteAndCameraGroups.Panel1.ResumeLayout(false);
            pnlSiteAndCameraGroups.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pnlSiteAndCameraGroups)).EndInit();
            pnlSiteAndCameraGroups.ResumeLayout(false);
            tbrMain.ResumeLayout(false);
            tbrMain.PerformLayout();
            toolStripPanelBottom.ResumeLayout(false);
            toolStripPanelBottom.PerformLayout();
            fraUsagePerformance.ResumeLayout(false);
            fraUsagePerformance.PerformLayout();
            tableLayoutPanelUsagePerformance.ResumeLayout(false);
            pnlUsagePerformance.ResumeLayout(false);
            pnlUsagePerformance.PerformLayout();
            pnlTop.ResumeLayout(false);
            pnlTop.PerformLayout();
            mnuGarbeniaZoneRightClick.ResumeLayout(false);
            mnuGarbeniaDoorRightClick.ResumeLayout(false);
            tsAutoViewMain.ResumeLayout(false);
            tsAutoViewMain.PerformLayout();
            tableLayoutAutoView.ResumeLayout(false);
            tableLayoutAutoView.PerformLayout();
            contextMenuAutoView.ResumeLayout(false);
            panelBottomLine.ResumeLayout(false);
            panelSideLine.ResumeLayout(false);
            contextMenuViews.ResumeLayout(false);
            mnuSitesRightClick.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
