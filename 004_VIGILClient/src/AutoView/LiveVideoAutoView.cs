/*
 * Live video view kind; camera lists and persistence come from VideoAutoView.
 */
using Microsoft.Win32;
using Vigil.Utils;
using Vigil.Core;

namespace VIGILClient.AutoView
{
    internal class LiveVideoAutoView : VideoAutoView
    {
        public override AutoViewType Type => AutoViewType.LiveVideo;
    }
}
