/*
 * COM class wrapper whose extern methods have no managed body and forward StartMultipleLoad and
 * EndMultipleLoad to the registered object by DispId. It implements both the interface and its
 * CoClass alias.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATLCANNEDFEEDCLIENTLib
{
	[ClassInterface((short)0)]
	[TypeLibType(2)]
	[Guid("4ACB5295-A7B6-45D7-BEAE-D22A9E8E47BD")]
	[ComImport]
	public class MultipleCannedFeedFastLoadCoordinatorClass : IMultipleCannedFeedFastLoadCoordinator, MultipleCannedFeedFastLoadCoordinator
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartMultipleLoad();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void EndMultipleLoad();
	}
}
