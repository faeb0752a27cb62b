using System;
using System.Runtime.InteropServices;

namespace ATLLIVEFEEDCLIENTLib
{

	// Enumerator: eViewMode
	[Guid("98748327-756F-4FF4-96AE-6CC052EDEC0A")]
	public enum eViewMode : int
	{
		/// <summary>
		/// This enum is passed to SaveQuadViewSettings to select which view's settings are saved.
		/// </summary>
		ePanaViewMode = 0,
		eQuadViewMode = 1
	}
}
