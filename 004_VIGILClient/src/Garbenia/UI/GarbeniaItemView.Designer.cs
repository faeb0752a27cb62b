using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace VIGILClient.Garbenia.UI;

partial class GarbeniaItemView
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        focuser = new System.Windows.Forms.Button();
        itemPanel = new GarbeniaItemPanel();
        SuspendLayout();
        // 
        // focuser
        // 
        focuser.Location = new System.Drawing.Point(57, 263);
        focuser.Name = "focuser";
        focuser.Size = new System.Drawing.Size(61, 24);
        focuser.TabIndex = 1;
        focuser.UseVisualStyleBackColor = true;
        focuser.Enter += new System.EventHandler(Focuser_Enter);
        focuser.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(Focuser_PreviewKeyDown);
        // 
        // itemPanel
        // 
        itemPanel.AutoScroll = true;
        itemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        itemPanel.Location = new System.Drawing.Point(0, 0);
        itemPanel.Name = "itemPanel";
        itemPanel.Size = new System.Drawing.Size(300, 300);
        itemPanel.TabIndex = 0;
        itemPanel.Scroll += new System.Windows.Forms.ScrollEventHandler(ItemPanel_Scroll);
        itemPanel.Layout += new System.Windows.Forms.LayoutEventHandler(ItemPanel_Layout);
        // 
        // GarbeniaItemView
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.White;
        Controls.Add(itemPanel);
        Controls.Add(focuser);
        Name = "GarbeniaItemView";
        Size = new System.Drawing.Size(300, 300);
        ResumeLayout(false);
    }

    #endregion

    private GarbeniaItemPanel itemPanel;
    private Button focuser;
}
