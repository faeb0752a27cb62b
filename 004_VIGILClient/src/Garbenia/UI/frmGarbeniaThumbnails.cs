/*
 * Form that shows GarbeniaThumbnail controls side by side in a single row, giving each column an
 * equal share of the width. AddThumbnail adds a column for every thumbnail after the first, and
 * ClearThumbnails resets the layout to one column and disposes the controls. Clicking playback on
 * a thumbnail opens playback on the main form for that thumbnail's door and time, then minimizes
 * this form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Vigil.Gui.Forms;
using Vigil.Localization;

using VIGILClient.VIGILCom.VigilCommon;


namespace VIGILClient.Garbenia.UI {
  public class frmGarbeniaThumbnails : FormVigilBase {

    public int ThumbnailCount {
      get { return thumbnails.Count; }
    }
    readonly List<GarbeniaThumbnail> thumbnails = new();

    public frmGarbeniaThumbnails() {
      InitializeComponent();
      InitializeVigilForm(false);
    }

    public void AddThumbnail(CServer server, int camera, DateTime timestampUTC, string doorId) {
      // The first thumbnail uses the designer's single column; each later one adds a column and
      // rebuilds every style. For a third thumbnail, ColumnCount becomes 3 and each column gets a
      // percent of 1/3, so the widths stay equal.
      if (tableLayoutThumbs.Controls.Count > 0) {
        tableLayoutThumbs.ColumnCount++;
        tableLayoutThumbs.ColumnStyles.Clear();
        for (int i = 0; i < tableLayoutThumbs.ColumnCount; i++)
          tableLayoutThumbs.ColumnStyles.Add(new(SizeType.Percent, 1.0f / tableLayoutThumbs.ColumnCount));
      }

      GarbeniaThumbnail thumb = new();
      // The new thumbnail goes into the last column of row 0.
      tableLayoutThumbs.Controls.Add(thumb, tableLayoutThumbs.ColumnCount - 1, 0);
      thumb.Dock = DockStyle.Fill;
      thumb.PlaybackClicked += Thumb_PlaybackClicked;
      thumb.Initialize(server, camera, timestampUTC, doorId);
      thumbnails.Add(thumb);
    }

    public void ClearThumbnails() {
      // Clearing Controls only detaches the thumbnails, so the loop below disposes them.
      tableLayoutThumbs.Controls.Clear();
      tableLayoutThumbs.ColumnCount = 1;
      foreach (GarbeniaThumbnail thumb in thumbnails)
        thumb.Dispose();
      thumbnails.Clear();
    }

    protected override void LoadResourceStrings() {
      base.Text = Languages.GetLanString("IDS_THUMBNAILS");
    }

    void Thumb_PlaybackClicked(object? sender, EventArgs e) {
      if (sender is not GarbeniaThumbnail thumb)
        return;
      Program.MainForm.ShowGarbeniaPlayback(thumb.DoorId, thumb.TimestampUTC);
      // The form is minimized rather than closed, so its thumbnails stay available.
      WindowState = FormWindowState.Minimized;
    }

    void CloseButton_Click(object? sender, EventArgs e) {
      Close();
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    void InitializeComponent() {
      var resources = new ComponentResourceManager(typeof(frmGarbeniaThumbnails));
      this.tableLayoutThumbs = new System.Windows.Forms.TableLayoutPanel();
      this.closeButton = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // tableLayoutThumbs
      // 
      this.tableLayoutThumbs.ColumnCount = 1;
      this.tableLayoutThumbs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutThumbs.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutThumbs.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutThumbs.Name = "tableLayoutThumbs";
      this.tableLayoutThumbs.RowCount = 1;
      this.tableLayoutThumbs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutThumbs.Size = new System.Drawing.Size(684, 412);
      this.tableLayoutThumbs.TabIndex = 0;
      // 
      // closeButton
      // 
      this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.closeButton.Location = new System.Drawing.Point(249, 48);
      this.closeButton.Name = "closeButton";
      this.closeButton.Size = new System.Drawing.Size(75, 23);
      this.closeButton.TabIndex = 1;
      this.closeButton.TabStop = false;
      this.closeButton.Text = "button1";
      this.closeButton.UseVisualStyleBackColor = true;
      this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
      // 
      // frmGarbeniaThumbnails
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.closeButton;
      this.ClientSize = new System.Drawing.Size(684, 412);
      this.Controls.Add(this.tableLayoutThumbs);
      this.Controls.Add(this.closeButton);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(700, 450);
      this.Name = "frmGarbeniaThumbnails";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "_Thumbnails";
      this.ResumeLayout(false);

    }

    #endregion

    #region Fields
    /// <summary>
    /// Designer-created components container, disposed in Dispose when it exists.
    /// </summary>
    IContainer? components;
    TableLayoutPanel? tableLayoutThumbs;
    Button? closeButton;
    #endregion

  }

}
