using System.Collections.Generic;

namespace BriraZo.NET
{
    /// <summary>
    /// Holds the on-screen texts of a MaskablePictureBox and draws them onto its mask layer.
    /// Positions are 1-based, so 0 stands for no text.
    /// </summary>
    public class OSDManager
    {
        private readonly List<OSDText> m_colOsdText = new List<OSDText>();

        /// <summary>
        /// Passed to each text when it is drawn: a live server gets the framed text style.
        /// </summary>
        public bool ServerLive { get; set; }

        /// <summary>
        /// Adds a text at a corner of the picture. There is one zoom text at most: adding another
        /// replaces the text of the one already shown.
        /// </summary>
        public void AddOsdText(OSDText.eOsdTextType eType, string sText, OSDText.ePosition ePos, int nPaddingX, int nPaddingY)
        {
            int nIndex = eType == OSDText.eOsdTextType.eZoomFactorOSD ? CollectionHasZoomOsdText() : 0;
            OSDText osd = nIndex != 0 ? m_colOsdText[nIndex - 1] : new OSDText();
            osd.OsdTextType = eType;
            osd.Text = sText;
            osd.Position = ePos;
            osd.SetExtraPadding(nPaddingX, nPaddingY);
            if (nIndex == 0)
            {
                m_colOsdText.Add(osd);
            }
        }

        /// <summary>
        /// Returns the position of the zoom text, or 0 when none is shown.
        /// </summary>
        public int CollectionHasZoomOsdText()
        {
            return m_colOsdText.FindIndex(osd => osd.OsdTextType == OSDText.eOsdTextType.eZoomFactorOSD) + 1;
        }

        public void ClearOsdText(int nIndex)
        {
            if (nIndex > 0 && nIndex <= m_colOsdText.Count)
            {
                m_colOsdText.RemoveAt(nIndex - 1);
            }
        }

        public void ClearAllOSD()
        {
            m_colOsdText.Clear();
        }

        /// <summary>
        /// Draws every text inside a picture of the given size. A font size of 0 or less lets each
        /// text pick its size from the picture width.
        /// </summary>
        public void RenderAllOsdText(long hdc, int nWidth, int nHeight, int nFontSize)
        {
            foreach (OSDText osd in m_colOsdText)
            {
                osd.BoudingPicWidth = nWidth;
                osd.BoudingPicHeight = nHeight;
                if (nFontSize > 0)
                {
                    osd.Size = nFontSize;
                }
                else
                {
                    osd.DetermineOSDFontSize(hdc);
                }
                osd.Render(hdc, ServerLive);
            }
        }
    }
}
