/*
 * Holds a docked form with its identifier string, default size and tab caption.
 */
using Vigil.Gui.Forms;

namespace VIGILClient.MainUI
{
    public class CDockedForm
    {
        public FormVigilBase Form    = null;
        public string Guid		= null;

        public int DefaultWidth		= 0;
        public int DefaultHeight	= 0;

        public string TabCaption = null;

    }
}
