/*
 * Builds a fixed tool window holding one toolbar of five image-only items for a VPOS view: an
 * add-playback drop-down, email, print, receipt and event. The form wires none of their clicks.
 * Read-only properties hand the items to the owner, which attaches the behaviour and fills the
 * drop-down. Localized tooltips replace the placeholder texts, since the items show no text. On
 * DPI scaling, the toolbar's icon size grows by the DPI factor on top of the base scaling.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Vigil.Gui.Ctrl;
using Vigil.Localization;

namespace VIGILClient.Playback;

#pragma warning disable WFO5001

public class frmVPOSToolbar : AdvancedFeatureForm
{
    // ----------------------------------------------------------------
    // private member variables

    private IContainer components;

    public VigilToolStrip tbrVPOS;
    private ToolStripDropDownButton AddPlaybackVPOS;
    private ToolStripButton VPOSSendEmail;
    private ToolStripButton VPOSPrint;
    private ToolStripButton Receipt;
    private ToolStripButton Event;

    // ----------------------------------------------------------------
    // public constructors

    public frmVPOSToolbar()
    {
        InitializeComponent();
        InitializeVigilForm(false, 120);
    }

    // ----------------------------------------------------------------
    // public properties

    public ToolStripDropDownButton AddPlaybackDropdown
    {
        get { return AddPlaybackVPOS; }
    }

    public ToolStripButton ReceiptButton
    {
        get { return Receipt; }
    }
    public ToolStripButton EventButton
    {
        get { return Event; }
    }
    public ToolStripButton PrintButton
    {
        get { return VPOSPrint; }
    }
    public ToolStripButton SendMailButton
    {
        get { return VPOSSendEmail; }
    }

    // ----------------------------------------------------------------
    // protected methods

    protected override void LoadResourceStrings()
    {
        base.LoadResourceStrings();

        // Text and BaseCaption share one localized title.
        Text = BaseCaption = Languages.GetLanString("IDS_PR_POS_REPORTER");
        AddPlaybackVPOS.ToolTipText = Languages.GetLanString("IDS_ADD_PLAYBACK");
        VPOSSendEmail.ToolTipText = Languages.GetLanString("IDS_EMAIL");
        VPOSPrint.ToolTipText = Languages.GetLanString("IDS_PRINT");
        Receipt.ToolTipText = Languages.GetLanString("IDS_SHOW_RECEIPT");
        Event.ToolTipText = Languages.GetLanString("IDS_EVENT");
    }

    protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
    {
        base.PerformCustomScaling(fontFactor, dpiFactor);
        // Width and height are scaled separately, and ToSize truncates the result. For example, a
        // 16x16 icon size with a factor of 1.3 gives 20.8, which becomes 20x20.
        var isize = new SizeF(tbrVPOS.ImageScalingSize.Width * dpiFactor.Width,
                              tbrVPOS.ImageScalingSize.Height * dpiFactor.Height).ToSize();
        tbrVPOS.ImageScalingSize = isize;
        // After the icon size is updated, the toolbar's own bounds are scaled by the same DPI
        // factor.
        tbrVPOS.Scale(dpiFactor);
    }

    // ----------------------------------------------------------------
    // private event handling methods

    private void FrmVPOSToolbar_Move(object sender, EventArgs e)
    {
        // Each move of the window is passed on to AdvancedFeatureFormMove in the base class.
        AdvancedFeatureFormMove();
    }

    // ----------------------------------------------------------------
    // Windows Form Designer generated code

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components is not null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The items are added to the toolbar in the order they appear. The toolbar fills the form, and
    /// the form's AutoSize lets the window follow the toolbar's size.
    /// </summary>
    private void InitializeComponent()
    {
        tbrVPOS = new VigilToolStrip();        
        AddPlaybackVPOS = new ToolStripDropDownButton();
        VPOSSendEmail = new ToolStripButton();
        VPOSPrint = new ToolStripButton();
        Receipt = new ToolStripButton();
        Event = new ToolStripButton();
        tbrVPOS.SuspendLayout();
        SuspendLayout();
        // 
        // tbrVPOS
        // 
        tbrVPOS.ClickThrough = false;
        tbrVPOS.Dock = DockStyle.Fill;
        tbrVPOS.GripStyle = ToolStripGripStyle.Hidden;
        tbrVPOS.Items.AddRange(new ToolStripItem[] { AddPlaybackVPOS, VPOSSendEmail, VPOSPrint, Receipt, Event });
        tbrVPOS.Location = new Point(0, 0);
        tbrVPOS.Name = "tbrVPOS";
        tbrVPOS.RenderMode = ToolStripRenderMode.System;
        tbrVPOS.Size = new Size(121, 22);
     
        tbrVPOS.TabIndex = 30;
        // 
        // AddPlaybackVPOS
        // 
        AddPlaybackVPOS.DisplayStyle = ToolStripItemDisplayStyle.Image;
        AddPlaybackVPOS.Image = App.Resources.Resources.camera_16;
        AddPlaybackVPOS.ImageTransparentColor = Color.Magenta;
        AddPlaybackVPOS.Name = "AddPlaybackVPOS";
        AddPlaybackVPOS.Size = new Size(29, 19);
        
        AddPlaybackVPOS.Text = "AddPlaybackVPOS";
        // 
        // VPOSSendEmail
        // 
        VPOSSendEmail.DisplayStyle = ToolStripItemDisplayStyle.Image;
        VPOSSendEmail.Image = App.Resources.Resources.Email_16;
        VPOSSendEmail.Name = "VPOSSendEmail";
        VPOSSendEmail.RightToLeftAutoMirrorImage = true;
        VPOSSendEmail.Size = new Size(23, 19);
        
        VPOSSendEmail.Text = "VPOSSendEmail";
        VPOSSendEmail.TextImageRelation = TextImageRelation.ImageAboveText;
        // 
        // VPOSPrint
        // 
        VPOSPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
        VPOSPrint.Image = App.Resources.Resources.print_16;
        VPOSPrint.Name = "VPOSPrint";
        VPOSPrint.RightToLeftAutoMirrorImage = true;
        VPOSPrint.Size = new Size(23, 19);
        
        VPOSPrint.Text = "VPOSPrint";
        VPOSPrint.TextImageRelation = TextImageRelation.ImageAboveText;
        // 
        // Receipt
        // 
        Receipt.DisplayStyle = ToolStripItemDisplayStyle.Image;
        Receipt.Image = App.Resources.Resources.receipt_16;
        Receipt.Name = "Receipt";
        Receipt.RightToLeftAutoMirrorImage = true;
        Receipt.Size = new Size(23, 19);
        
        Receipt.Text = "Receipt";
        Receipt.TextImageRelation = TextImageRelation.ImageAboveText;
        // 
        // Event
        // 
        Event.DisplayStyle = ToolStripItemDisplayStyle.Image;
        Event.Image = App.Resources.Resources.events_16;
        Event.Name = "Event";
        Event.RightToLeftAutoMirrorImage = true;
        Event.Size = new Size(23, 20);
        
        Event.Text = "Event";
        Event.TextImageRelation = TextImageRelation.ImageAboveText;
        // 
        // frmVPOSToolbar
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        ClientSize = new Size(121, 22);
        Controls.Add(tbrVPOS);
        Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
       
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "frmVPOSToolbar";
        ShowInTaskbar = false;
       
        Text = "_V-POS";
        Move += FrmVPOSToolbar_Move;
        Controls.SetChildIndex(tbrVPOS, 0);
        tbrVPOS.ResumeLayout(false);
        tbrVPOS.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
