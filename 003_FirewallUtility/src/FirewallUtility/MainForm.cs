/*
 * Window that lists the VIGIL programs found on disk, all pre-checked, and on Create replaces
 * every VIGIL firewall rule with allow rules for the checked ones only. When first shown it fills
 * the list, then closes itself if the firewall is off for the active profile. The Create button is
 * enabled only while at least one item is checked. A separate button deletes the rules without
 * creating any.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FirewallUtility
{
  public class MainForm : Form
  {
    private IContainer components;

    private TableLayoutPanel tlpMain;

    private Button btnClose;

    private Button btnCreate;

    private CheckedListBox clbRules;

    private GroupBox gbRules;

    private Button btnDelete;

    public MainForm()
    {
      this.InitializeComponent();
    }

    private void LoadRules()
    {
      this.clbRules.Items.Clear();
      foreach (string installedApp in VigilFirewall.GetInstalledApps())
      {
        this.clbRules.Items.Add(installedApp, CheckState.Checked);
      }
      this.UpdateUI();
    }

    private void CreateRules()
    {
      // The form is disabled during the COM calls so a second click cannot start another run.
      // Deleting first means unchecked programs end up with no rule at all.
      base.Enabled = false;
      base.Cursor = Cursors.WaitCursor;
      VigilFirewall.DeleteAllAppRules();
      foreach (object checkedItem in this.clbRules.CheckedItems)
      {
        VigilFirewall.CreateAppRule((string)checkedItem);
      }
      base.Cursor = Cursors.Default;
      base.Enabled = true;
      MessageBox.Show("Firewall rules have been created for the selected applications.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      base.Close();
    }

    private void UpdateUI()
    {
      this.btnCreate.Enabled = this.clbRules.CheckedItems.Count > 0;
    }

    private void MainForm_Shown(object sender, EventArgs e)
    {
      this.LoadRules();
      if (!VigilFirewall.CheckFirewallEnabled())
      {
        MessageBox.Show("The firewall is disabled. Please enable the firewall and try again.", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        base.Close();
      }
    }

    private void ClbRules_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      // ItemCheck fires before CheckedItems reflects the change, so the refresh is posted to run
      // after the new state is applied.
      base.BeginInvoke(new MethodInvoker(delegate
      {
        this.UpdateUI();
      }));
    }

    private void BtnCreate_Click(object sender, EventArgs e)
    {
      this.CreateRules();
    }

    private void BtnClose_Click(object sender, EventArgs e)
    {
      base.Close();
    }

    private void BtnDelete_Click(object sender, EventArgs e)
    {
      VigilFirewall.DeleteAllAppRules();
      MessageBox.Show("VIGIL firewall rules have been deleted.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
      this.gbRules = new System.Windows.Forms.GroupBox();
      this.clbRules = new System.Windows.Forms.CheckedListBox();
      this.btnCreate = new System.Windows.Forms.Button();
      this.btnClose = new System.Windows.Forms.Button();
      this.btnDelete = new System.Windows.Forms.Button();
      this.tlpMain.SuspendLayout();
      this.gbRules.SuspendLayout();
      this.SuspendLayout();
      //
      // tlpMain
      //
      this.tlpMain.ColumnCount = 3;
      this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tlpMain.Controls.Add(this.gbRules, 0, 0);
      this.tlpMain.Controls.Add(this.btnCreate, 1, 1);
      this.tlpMain.Controls.Add(this.btnClose, 2, 1);
      this.tlpMain.Controls.Add(this.btnDelete, 0, 1);
      this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tlpMain.Location = new System.Drawing.Point(8, 8);
      this.tlpMain.Name = "tlpMain";
      this.tlpMain.RowCount = 2;
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tlpMain.Size = new System.Drawing.Size(391, 387);
      this.tlpMain.TabIndex = 0;
      //
      // gbRules
      //
      this.tlpMain.SetColumnSpan(this.gbRules, 3);
      this.gbRules.Controls.Add(this.clbRules);
      this.gbRules.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gbRules.Location = new System.Drawing.Point(3, 3);
      this.gbRules.Name = "gbRules";
      this.gbRules.Size = new System.Drawing.Size(385, 348);
      this.gbRules.TabIndex = 0;
      this.gbRules.TabStop = false;
      this.gbRules.Text = "Installed Applications";
      //
      // clbRules
      //
      this.clbRules.Dock = System.Windows.Forms.DockStyle.Fill;
      this.clbRules.FormattingEnabled = true;
      this.clbRules.IntegralHeight = false;
      this.clbRules.Location = new System.Drawing.Point(3, 20);
      this.clbRules.Name = "clbRules";
      this.clbRules.Size = new System.Drawing.Size(379, 325);
      this.clbRules.TabIndex = 0;
      this.clbRules.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ClbRules_ItemCheck);
      //
      // btnCreate
      //
      this.btnCreate.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.btnCreate.AutoSize = true;
      this.btnCreate.Location = new System.Drawing.Point(218, 357);
      this.btnCreate.Name = "btnCreate";
      this.btnCreate.Size = new System.Drawing.Size(95, 27);
      this.btnCreate.TabIndex = 2;
      this.btnCreate.Text = "Create Rules";
      this.btnCreate.UseVisualStyleBackColor = true;
      this.btnCreate.Click += new System.EventHandler(this.BtnCreate_Click);
      //
      // btnClose
      //
      this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.btnClose.AutoSize = true;
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnClose.Location = new System.Drawing.Point(319, 357);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(69, 27);
      this.btnClose.TabIndex = 3;
      this.btnClose.Text = "Close";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
      //
      // btnDelete
      //
      this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.btnDelete.AutoSize = true;
      this.btnDelete.Location = new System.Drawing.Point(3, 357);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(144, 27);
      this.btnDelete.TabIndex = 1;
      this.btnDelete.Text = "Clear All VIGIL Rules";
      this.btnDelete.UseVisualStyleBackColor = true;
      this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
      //
      // MainForm
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnClose;
      this.ClientSize = new System.Drawing.Size(407, 403);
      this.Controls.Add(this.tlpMain);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(425, 450);
      this.Name = "MainForm";
      this.Padding = new System.Windows.Forms.Padding(8);
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "VIGIL Firewall Utility";
      this.Shown += new System.EventHandler(this.MainForm_Shown);
      this.tlpMain.ResumeLayout(false);
      this.tlpMain.PerformLayout();
      this.gbRules.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
