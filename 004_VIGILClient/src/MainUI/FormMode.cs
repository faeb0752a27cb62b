/*
 * Flag bits for form modes; they combine, e.g. FullScreen|SnapLayout equals 5.
 */
using System;

namespace VIGILClient.MainUI
{
    [Flags]
    internal enum FormMode
    {
        NormalScreen = 0,
        FullScreen = 1,
        Counterforce = 2,
        SnapLayout = 4
    }
}
