/*
 * Shows one thumbnail in a resizable window by connecting a ThumbnailFetcher to the form's
 * Thumbnail control. The constructor gives the fetcher the control's mask handle and layers as its
 * render target. Redraw requests from the control and from resizing ask the fetcher to redraw this
 * form's index, moved onto the UI thread when needed. Closing detaches the renderer and drops the
 * fetcher. Disposal unhooks the redraw event before freeing the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ATLLIVEFEEDCLIENTLib;
using ATLPOSREPORTINGLib;
using Vigil.Gui;
using Vigil.Gui.Extension;
using Vigil.Gui.Forms;
using Vigil.Gui.Ctrl;
using Vigil.Localization;

namespace VIGILClient.VPOS.UI;

internal class frmVPOSThumbnail : FormVigilBase
{
    private ThumbnailFetcher m_oFetcher;

    private readonly int m_nThumbnailIndex;

    private System.ComponentModel.IContainer components;
    public Thumbnail Thumbnail;

    public frmVPOSThumbnail(ThumbnailFetcher oFetcher, int nIndex, string sCaption, int nWidth, int nHeight)
    {
        //This call is required by the Windows Form Designer.
        InitializeComponent();

        // BeginInvoke in the redraw handlers needs a window handle, so the handle is created
        // before the Redraw event is hooked.
        this.CreateHandle();
        this.Width = nWidth;
        this.Height = nHeight;

        m_oFetcher = oFetcher;
        m_nThumbnailIndex = nIndex;

        Thumbnail.ServerTime = sCaption;

        m_oFetcher.SetRenderer(true, Thumbnail.Mask.Handle.ToInt32(), Thumbnail.Renderer, Thumbnail.VideoLayer, -1, Thumbnail.VideoSrcLayer);

        Thumbnail.Redraw += Thumbnail_Redraw;

        base.InitializeVigilForm(false, 120);
    }

    private void Thumbnail_Redraw(object sender, EventArgs e)
    {
        if (InvokeRequired)
        {
            // The Redraw event may arrive on another thread, so the fetcher call is posted to the
            // UI thread. The null check runs when the post executes, after a possible close.
            BeginInvoke(new Action(() => {
                m_oFetcher?.Redraw(true, m_nThumbnailIndex, 0);
            }));
        }
        else
        {
            m_oFetcher?.Redraw(true, m_nThumbnailIndex, 0);
        }
    }

    private void FrmVPOSThumbnail_Closed(Object eventSender, EventArgs eventArgs)
    {
        if (m_oFetcher != null)
        {
            // Passing a zero handle and null layers detaches this form as the fetcher's render
            // target. Clearing m_oFetcher makes any later redraw requests do nothing.
            m_oFetcher.SetRenderer(true, 0, null, 0, 0, 0);
        }
        m_oFetcher = null;
    }

    protected override void LoadResourceStrings()
    {
        this.Text = Languages.GetLanString("IDS_THUMBNAIL");
    }

    protected override void Dispose(bool disposing)
    {
        if (!IsDisposed)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                components = null;
            }

            if (Thumbnail != null)
            {
                // The handler is removed before disposal so the control cannot call back into a
                // form that is being torn down.
                Thumbnail.Redraw -= Thumbnail_Redraw;
                Thumbnail.Dispose();
                Thumbnail = null;
            }

            base.Dispose(disposing);
        }
    }

    private void FrmVPOSThumbnail_SizeChanged(object sender, EventArgs e)
    {
        if (InvokeRequired)
        {
            BeginInvoke(new Action(() => {
                if (m_oFetcher != null)
                {
                    m_oFetcher.Redraw(true, m_nThumbnailIndex, 0);
                }
            }));
        }
        else
        {
            if (m_oFetcher != null)
            {
                m_oFetcher.Redraw(true, m_nThumbnailIndex, 0);
            }
        }
    }

    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVPOSThumbnail));
        this.Thumbnail = new Thumbnail();
        this.SuspendLayout();
        //
        //Thumbnail
        //
        this.Thumbnail.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        this.Thumbnail.BackColor = Color.FromArgb(255, 255, 255);
        this.Thumbnail.Camera = 0;
        this.Thumbnail.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.Thumbnail.Location = new Point(0, 1);
        this.Thumbnail.Name = "Thumbnail";
        this.Thumbnail.Padding = new System.Windows.Forms.Padding(5);
        this.Thumbnail.Selected = false;
        this.Thumbnail.ServerTime = null;
        this.Thumbnail.Size = new Size(583, 410);
        this.Thumbnail.TabIndex = 0;
        //
        //frmVPOSThumbnail
        //
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.ActiveBorder;
        this.ClientSize = new Size(584, 412);
        this.Controls.Add(this.Thumbnail);
        this.Cursor = Cursors.Default;
        this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.Icon = (Icon)(resources.GetObject("$this.Icon"));
        this.Location = new Point(4, 23);
        this.MinimizeBox = false;
        this.MinimumSize = new Size(200, 150);
        this.Name = "frmVPOSThumbnail";
        this.RightToLeft = RightToLeft.No;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "_Thumbnail";
        this.Closed += new System.EventHandler(FrmVPOSThumbnail_Closed);
        this.SizeChanged += FrmVPOSThumbnail_SizeChanged;
        this.ResumeLayout(false);
    }
}
