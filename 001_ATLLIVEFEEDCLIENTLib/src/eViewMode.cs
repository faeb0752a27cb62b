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
		eQuadViewMode = 1,

		// Names the client uses: a camera's wide angle view (panorama or four up) and the default
		// view a tree key carries unless one was saved.
		eViewModePanorama = ePanaViewMode,
		eViewModeFourUp = eQuadViewMode,
		enumDefaultMode = ePanaViewMode,
		VIEW_MODE_Live = enumDefaultMode,
		eHome = enumDefaultMode,
		Single = enumDefaultMode,
		eViewSingle = enumDefaultMode
	}
}
