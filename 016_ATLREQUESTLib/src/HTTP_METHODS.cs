/*
 * Numbers the two HTTP verbs for COM interop: GET is 0 and POST is 1.
 */
using System;
using System.Runtime.InteropServices;

namespace ATLREQUESTLib
{
	[Guid("2F074BA7-82D2-40B9-9D2D-A76F50C198DC")]
	public enum HTTP_METHODS
	{
		HTTP_GET = 0, 
		HTTP_POST = 1, 
	}
}
