/*
 * Declares a COM interface with two parameterless calls, StartMultipleLoad and EndMultipleLoad, at
 * DispId 1 and 2. MultipleCannedFeedFastLoadCoordinator shares the Guid, so new on it creates
 * MultipleCannedFeedFastLoadCoordinatorClass.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATLCANNEDFEEDCLIENTLib
{
	[ComImport]
	[Guid("7F858884-14C3-4006-84BD-AE8768E2299F")]
	[TypeLibType(4160)]
	public interface IMultipleCannedFeedFastLoadCoordinator
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void StartMultipleLoad();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void EndMultipleLoad();
	}

	[ComImport]
	[Guid("7F858884-14C3-4006-84BD-AE8768E2299F")]
	[CoClass(typeof(MultipleCannedFeedFastLoadCoordinatorClass))]
	public interface MultipleCannedFeedFastLoadCoordinator : IMultipleCannedFeedFastLoadCoordinator
	{
	}
}
