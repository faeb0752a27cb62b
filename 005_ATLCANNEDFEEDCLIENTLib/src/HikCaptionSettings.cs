/*
 * A fixed native layout for caption overlay settings: six short on/off flags for which captions
 * show and how they look, then a font size and an X/Y offset for each caption. Field order, types
 * and 4-byte packing set the native layout, so reordering or retyping fields changes what the
 * other side reads.
 */
using System;
using System.Runtime.InteropServices;

namespace ATLCANNEDFEEDCLIENTLib
{
	[Guid("93D10176-F22D-41A1-A620-A32D21C710F0")]
	[StructLayout(LayoutKind.Sequential, Pack = 4)]
	public struct HikCaptionSettings
	{
		public short bShowCameraName;

		public short bShowTimestamp;

		public short bShowSiteName;

		public short bShowMonitorNumber;

		public short bTransparent;

		public short bInvertColor;

		public int nFontSize;

		public int nCameraNameOffsetX;

		public int nCameraNameOffsetY;

		public int nTimestampOffsetX;

		public int nTimestampOffsetY;

		public int nSiteNameOffsetX;

		public int nSiteNameOffsetY;

		public int nMonitorNumberOffsetX;

		public int nMonitorNumberOffsetY;
	}
}
