using System;
using System.Runtime.InteropServices;

namespace ATLLIVEFEEDCLIENTLib
{

	// Enumerator: ePlaySpeed
	[Guid("925D6172-5DA0-4EAB-9367-510816CFB033")]
	public enum ePlaySpeed : int
	{
		/// <summary>
		/// The values are not a sequence: they run 1, 5, 10, 20 and 80, and they are passed through
		/// as-is.
		/// </summary>
		eSlow = 1,
		eMedium = 5,
		eFast = 10,
		eTurbo = 20,
		eMaximum = 80,

		// Names the client uses for these speeds. A tree key built with any of the 1x names equals
		// one built with the default, so they share the value 1.
		ePlaySpeed1 = eSlow,
		ePlaySpeed_1X = eSlow,
		pks_PlayPause = eSlow,
		ePlaySpeed_0_1X = eSlow,
		ePlaySpeed_1X_10 = eMaximum,
		ePlaySpeed80 = eMaximum,
		ePlaySpeedRealtime = eMaximum,
		speedRealtime = eMaximum,
		SPEED_TURBO = eTurbo,
		SPEED_3312MS = eSlow
	}
}
