/*
 * Audio source kinds numbered 0 to 7 without gaps; default(tagAudioSource) is eAudioNone.
 */
using System;
using System.Runtime.InteropServices;

namespace ATLLIVEFEEDCLIENTLib
{

	// Enumerator: tagAudioSource
	[Guid("AD52DC75-93AE-467D-9E52-AF68BCD6F0A5")]
	public enum tagAudioSource : int
	{
		eAudioNone = 0,
		eAudioHera = 1,
		eAudioXecap = 2,
		eAudioSoundcard = 3,
		eAudioIP = 4,
		eAudioHik = 5,
		eAudioV250 = 6,
		eAudioCpro = 7
	}
}
