/*
 * Declares two private enumerations for the report form: one with three tab values and one with
 * seven report time-frame values.
 */
using Vigil.Gui.Forms;

namespace VIGILClient.VPOS.UI;

/// <summary>
/// Summary description for frmVPOSReport.
/// </summary>
public partial class frmVPOSReport : FormVigilBase
{
    private enum EnumTab
    {
        eTabManual,
        eTabException,
        eTabReceipt
    }

    private enum EnumTimeFrame
    {
        eCurrentDay,
        ePreviousDay,
        ePrevious24,
        ePrevious48,
        eCurrentWeek,
        ePreviousWeek,
        eCurrentMonth
    }
}
