using System;
using System.Runtime.InteropServices;

namespace ATLLIVEFEEDCLIENTLib
{

	// Enumerator: ePanoDisplayType
	[Guid("B3BC86A3-D6FD-44DB-A339-E29CE3AC327F")]
	public enum ePanoDisplayType : int
	{
		/// <summary>
		/// Values are sent to PanoDisplayCtrl as plain ints, so keep them identical to the COM
		/// side.
		/// </summary>
		eSourceVideoOnly = 0,
		eSourceAnd360 = 1,
		eGlobal2DAnd3D = 2,
		eSourceDisabled = 3,
		// Named by the client for a camera without panorama support; a value no other member has.
		PANO_NOT_SUPPORT = -1
	}
}
