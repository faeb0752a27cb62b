/*
 * Holds the dialog's state, which Display fills and which PreTime and PostTime read to clamp the
 * export window.
 */
using System;

namespace TelreRex
{
	public partial class frmExportPOS : Vigil.Gui.Forms.FormVigilBase
	{
		#region Member Declarations

		bool m_bOK = false;
		bool m_bExportAll = false;
		DateTime m_dtMin = DateTime.MinValue;
		/// <summary>
		/// Display replaces this with MaxValue when the maximum date fails to parse.
		/// </summary>
		DateTime m_dtMax = DateTime.MinValue;
		DateTime m_dtCurrent = DateTime.MinValue;
		bool m_bExportReceiptOnly = false;
		string m_sReceiptNo;

		#endregion Member Declarations

	}
}
