/*
 * Draws a line of overlay text into one corner of a picture through a device context. A caller
 * sets the picture's bounding size, the text and the corner, and sets a font size with
 * DetermineOSDFontSize or Size before Render, because Render builds its font from the stored size.
 * Render measures the text into a rectangle with GetOsdRect, then draws either a black-outlined
 * white copy or a single white copy, and afterwards restores the context's font and background
 * mode. A dark gray pen made in the constructor lives until the finalizer deletes it. The file
 * also holds a panel that lets mouse input fall through it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vigil.PInvoke;

using static Vigil.PInvoke.Win32;
using static Vigil.PInvoke.vigil;

namespace BriraZo.NET
{
    public class OSDText
    {
        //
        // general configuration
        //
        internal OSDText()
        {
            // The one pen this object owns, 3 pixels wide, solid and dark gray; it is selected
            // only in RenderServerLive and freed only by the finalizer.
            m_nFontFrame = SGW_CreatePen(PS_SOLID, 3, ColorTranslator.ToOle(Color.FromArgb(64, 64, 64)));

            m_ptExtraPadding.X = 0;
            m_ptExtraPadding.Y = 0;
        }

        ~OSDText()
        {
            SGW_DeletePen(m_nFontFrame);
        }

        /// <summary>
        /// Margin in pixels from the top or bottom edge; GetOsdRect uses it only for vertical
        /// placement.
        /// </summary>
        private const int OSD_HPADDING = 15;

        /// <summary>
        /// Margin in pixels from the left or right edge; GetOsdRect uses it only for horizontal
        /// placement.
        /// </summary>
        private const int OSD_WPADDING = 10;

        /// <summary>
        /// PS_SOLID, DT_CALCRECT, DT_RIGHT and LOGPIXELSY carry the same values as the Win32 GDI
        /// constants of those names.
        /// </summary>
        public const int PS_SOLID = 0;

        public const int DT_CALCRECT = 1024;

        public const int TTF_STYLE_BOLD = 1;

        public const int DT_RIGHT = 2;

        public const int LOGPIXELSY = 90;

        //
        // public member(s)
        //
        public int BoudingPicWidth
        {
            // Width in pixels of the picture the text sits in; it selects the font size and
            // anchors the two right-hand corners.
            get
            {
                return m_nBoudingPicWidth;
            }
            set
            {
                m_nBoudingPicWidth = value;
            }
        }

        /// <summary>
        /// Height in pixels of the picture; it anchors only the two bottom corners.
        /// </summary>
        public int BoudingPicHeight
        {
            get
            {
                return m_nBoudingPicHeight;
            }
            set
            {
                m_nBoudingPicHeight = value;
            }
        }

        public eOsdTextType OsdTextType
        {
            get
            {
                return m_eOsdTextType;
            }
            set
            {
                m_eOsdTextType = value;
            }
        }

        public ePosition Position
        {
            get
            {
                return m_ePos;
            }
            set
            {
                m_ePos = value;
            }
        }

        /// <summary>
        /// Font size passed to SGW_CreateFont on each Render; DetermineOSDFontSize overwrites it.
        /// </summary>
        public int Size
        {
            get
            {
                return m_nFontSize;
            }
            set
            {
                m_nFontSize = value;
            }
        }

        public string Text
        {
            get
            {
                return m_strText;
            }
            set
            {
                m_strText = value;
            }
        }

        public enum eOsdTextType : int
        {
            eNormal = 0,
            eZoomFactorOSD = 1
        }

        /// <summary>
        /// GetOsdRect tests these in pairs: left versus right for the horizontal edge, top versus
        /// bottom for the vertical edge.
        /// </summary>
        public enum ePosition : int
        {
            eTopLeft = 0,
            eTopRight = 1,
            eBottomLeft = 2,
            eBottomRight = 3
        }

        //
        // private member(s)
        //
        private string m_strText = string.Empty;

        private eOsdTextType m_eOsdTextType;

        private ePosition m_ePos;

        private int m_nBoudingPicWidth;

        private int m_nBoudingPicHeight;

        private int m_nFontSize;

        private long m_nFontFrame;

        /// <summary>
        /// Extra inset in pixels added only to the right (X) and bottom (Y) margins; the left and
        /// top placements ignore it.
        /// </summary>
        private Point m_ptExtraPadding;


        //
        // public method(s)
        //
        public void DetermineOSDFontSize(long hdc)
        {
            // The dpi comes from the screen device context got with GetDC(IntPtr.Zero), which is
            // released right after the read.
            IntPtr hDC = GetDC(IntPtr.Zero);
            // DetermineFontSize gives a point size that is scaled by dpi / 72: a 250-pixel-wide
            // picture gives 10, and at 96 dpi 10 * 96 / 72 is about 13.
            m_nFontSize = Convert.ToInt32(MulDiv(DetermineFontSize(m_nBoudingPicWidth), GetDeviceCaps((int)hDC, LOGPIXELSY), 72));
            _ = ReleaseDC(IntPtr.Zero, hDC);
        }

        public void SetExtraPadding(int nHorizontalPadding, int nVerticalPadding)
        {
            m_ptExtraPadding.X = nHorizontalPadding;
            m_ptExtraPadding.Y = nVerticalPadding;
        }

        //
        // private method(s)
        //
        private int DetermineFontSize(int nCanvasWidth)
        {
            // Each bound is exclusive: 149 gives 6, 150 gives 8, 399 gives 12, and 400 or more
            // gives 14; zero or negative widths fall into the first branch.
            if (nCanvasWidth < 150)
            {
                return 6;
            }
            else if (nCanvasWidth < 200)
            {
                return 8;
            }
            else if (nCanvasWidth < 300)
            {
                return 10;
            }
            else if (nCanvasWidth < 400)
            {
                return 12;
            }

            return 14;
        }

        private void GetOsdRect(ref string strText, long hdc, ref RECT rt)
        {
            int nRectWidth;
            int nRectHeight;

            nRectHeight = 0;
            nRectWidth = 0;

            // With DT_CALCRECT the call fills rt with the text's measured extent; only its width
            // and height are kept, and the position is then set below.
            _ = SGW_DrawText(hdc, strText, ref rt, DT_CALCRECT);

            nRectHeight = rt.Bottom - rt.Top;
            nRectWidth = rt.Right - rt.Left;

            // Left corners sit 10 pixels from the left edge, with no extra padding applied.
            if (m_ePos == ePosition.eTopLeft || m_ePos == ePosition.eBottomLeft)
            {
                rt.Left = OSD_WPADDING;
                rt.Right = rt.Left + nRectWidth;
            }
            else
            {
                // Right edge example: width 320, extra X 0, text 80 wide gives Right 310 and Left
                // 230.
                rt.Right = m_nBoudingPicWidth - OSD_WPADDING - m_ptExtraPadding.X;
                rt.Left = rt.Right - nRectWidth;
            }

            if (m_ePos == ePosition.eTopLeft || m_ePos == ePosition.eTopRight)
            {
                // Top corners start 15 pixels below the top edge.
                rt.Top = OSD_HPADDING;
                rt.Bottom = nRectHeight;
            }
            else
            {
                // Bottom edge example: height 240, extra Y 0, text 16 tall gives Bottom 225 and
                // Top 209.
                rt.Bottom = m_nBoudingPicHeight - OSD_HPADDING - m_ptExtraPadding.Y;
                rt.Top = rt.Bottom - nRectHeight;
            }
        }

        public void Render(long hdc, bool bServerLive)
        {
            RECT rt;
            rt = new RECT();

            // The font is created fresh on every call and deleted at the end, so a new Size takes
            // effect on the next Render.
            long hNewFont = SGW_CreateFont(string.Empty, m_nFontSize, OSDText.TTF_STYLE_BOLD);
            long hOldFont = SGW_SelectFont(hdc, hNewFont);
            BorderStyle nOldBkMode = (BorderStyle)SGW_SetBkMode(hdc, 0);

            // Measuring happens after the new font is selected, so the rectangle fits the text as
            // it is drawn.
            GetOsdRect(ref m_strText, hdc, ref rt);

            if (!bServerLive)
            {
                RenderText(hdc, ref rt);
            }
            else
            {
                RenderServerLive(hdc, rt);
            }

            // The old font is selected back before the new one is deleted, so the context never
            // holds a deleted font; the saved background mode is restored last.
            _ = SGW_SelectFont(hdc, hOldFont);
            SGW_DeleteFont(hNewFont);
            _ = SGW_SetBkMode(hdc, (int)nOldBkMode);
        }

        private void RenderText(long hdc, ref RECT rt)
        {
            // Grows the rectangle 20 pixels left and down so the shifted copies below stay inside
            // it; the right-aligned text does not move.
            rt.Left -= 20;
            rt.Bottom += 20;

            // Four black copies, each one pixel left, right, up or down, made by nudging the right
            // or top edge, form an outline around the white copy drawn last.
            _ = SGW_SetTextColor(hdc, ColorTranslator.ToOle(Color.Black));
            rt.Bottom++;
            rt.Left++;
            rt.Right--;
            // Right edge at R-1, so this copy sits one pixel left.
            _ = SGW_DrawText(hdc, m_strText, ref rt, DT_RIGHT);
            rt.Right += 2;
            // Right edge at R+1: one pixel right.
            _ = SGW_DrawText(hdc, m_strText, ref rt, DT_RIGHT);
            rt.Right--;
            rt.Top--;
            // Right edge back at R, top at T-1: one pixel up.
            _ = SGW_DrawText(hdc, m_strText, ref rt, DT_RIGHT);
            rt.Top += 2;
            // Top at T+1: one pixel down.
            _ = SGW_DrawText(hdc, m_strText, ref rt, DT_RIGHT);

            _ = SGW_SetTextColor(hdc, ColorTranslator.ToOle(Color.White));
            // Top back at T with right at R, so the white copy lands on the unshifted position.
            rt.Top--;
            _ = SGW_DrawText(hdc, m_strText, ref rt, DT_RIGHT);
        }

        private void RenderServerLive(long hdc, RECT rt)
        {
            // Draws one white copy at the rectangle's top-left corner, with the frame pen selected
            // around the call and the previous pen put back afterwards.
            _ = SGW_SetTextColor(hdc, ColorTranslator.ToOle(Color.White));
            long hOldPen = SGW_SelectPen(hdc, m_nFontFrame);
            _ = SGW_TextOut(hdc, rt.Left, rt.Top, m_strText);
            _ = SGW_SelectPen(hdc, hOldPen);
        }
    }

    // This forwards all mouse interaction up to its parent.
    internal class PassThroughPanel : Panel
    {
        // We need to tell Windows to make the mouse events "drop through" the panel.
        private const int WM_NCHITTEST = 0x0084;
        /// <summary>
        /// Windows then sends the mouse input to the window beneath this panel in the same thread.
        /// </summary>
        private const int HTTRANSPARENT = -1;

        protected override void WndProc(ref Message m)
        {
            // If Windows asks where the mouse is, claim it's completely transparent (-1)
            // ...unless we are actively editing the layout in the Visual Studio Designer!
            if (m.Msg == WM_NCHITTEST && !DesignMode)
            {
                m.Result = (IntPtr)HTTRANSPARENT;
                return;
            }

            // Every other message, and hit tests in design mode, get the normal Panel handling.
            base.WndProc(ref m);
        }
    }
}
