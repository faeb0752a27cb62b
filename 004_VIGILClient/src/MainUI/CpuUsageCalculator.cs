/*
 * Samples total processor time through the Windows Performance Data Helper (pdh.dll) and keeps a
 * rolling window of the latest readings for max, average and current queries. The constructor
 * opens one query and attaches one counter, trying two counter paths and then an English-name
 * fallback. Update must be called repeatedly: the first successful collection only primes the
 * counter, and each later one appends a formatted double. AddSample and the three readers share
 * _history under one lock, so collection and reads may run on different threads. Dispose or the
 * finalizer closes both handles once.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace VIGILClient.MainUI
{
	internal class CpuUsageCalculator : IDisposable
	{
		/// <summary>
		/// Window size: the 11th sample evicts the oldest, so the statistics cover at most the last
		/// ten readings.
		/// </summary>
		private const int MAX_SAMPLES = 10;

		private readonly PdhQueryHandle _queryHandle;
		private readonly PdhCounterHandle _cpuCounterHandle;
		private readonly List<float> _history;
		private bool _disposed;
		private readonly object _historySyncLock = new object();
		private bool _isFirstCollect = true;

		public CpuUsageCalculator()
		{
			_history = new List<float>();
			// The chain stops at the first false term. If the query fails to open, no counter is
			// added. If the first path succeeds, the condition is false and the fallback is
			// skipped. The English fallback is tried only when the query opened and both paths
			// failed.
			if (PdhApi.PdhOpenQuery(null, IntPtr.Zero, out _queryHandle) == PdhApi.ERROR_SUCCESS &&
				PdhApi.PdhAddCounter(_queryHandle, PdhApi.CNTR_CPU, IntPtr.Zero, out _cpuCounterHandle) !=
				PdhApi.ERROR_SUCCESS &&
				PdhApi.PdhAddCounter(_queryHandle, PdhApi.CNTR_CPU_ALT, IntPtr.Zero, out _cpuCounterHandle) !=
				PdhApi.ERROR_SUCCESS)
			{
				try
				{
					// Any exception is swallowed here, and Update relies on IsValid to decide
					// whether to sample.
					PdhApi.PdhAddEnglishCounter(_queryHandle, PdhApi.CNTR_CPU, IntPtr.Zero, out _cpuCounterHandle);
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// The counter handle is null when PdhOpenQuery failed, because the constructor's chain
		/// never reached an AddCounter call.
		/// </summary>
		public bool IsValid => _cpuCounterHandle != null && !_cpuCounterHandle.IsClosed;

		public void Update()
		{
			if (!IsValid) return;

			// A failed collect returns before _isFirstCollect is cleared, so priming waits for the
			// first collect that succeeds.
			if (PdhApi.PdhCollectQueryData(_queryHandle) != PdhApi.ERROR_SUCCESS) return;
			//first call will never return values, so wait for the next cycle
			if (_isFirstCollect)
			{
				_isFirstCollect = false;
				return;
			}

			var value = new PDH_FMT_COUNTERVALUE();
			// A non-zero CStatus or error skips the sample, so the history keeps only older
			// readings.
			if (PdhApi.PdhGetFormattedCounterValue(_cpuCounterHandle, PdhFormat.PDH_FMT_DOUBLE, IntPtr.Zero, out value) ==
				PdhApi.ERROR_SUCCESS && value.CStatus == 0)
			{
				AddSample(value.data);
			}
		}

		private void AddSample(double cupUsage)
		{
			lock (_historySyncLock)
			{
				_history.Add((float)cupUsage);
				if (_history.Count > MAX_SAMPLES)
				{
					_history.RemoveAt(0);
				}
			}
		}

		public float MaxUsage
		{
			get
			{
				lock (_historySyncLock)
				{
					if (_history.Count > 0)
					{
						// With an empty history all three readers return 0; CurrentUsage gets this
						// through LastOrDefault.
						return _history.Max();
					}
					return 0;
				}
			}
		}

		public float AverageUsage
		{
			get
			{
				lock (_historySyncLock)
				{
					if (_history.Count > 0)
					{
						return _history.Average();
					}
					return 0;
				}
			}
		}

		public float CurrentUsage
		{
			get
			{
				lock (_historySyncLock)
				{
					return _history.LastOrDefault();
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// This object will be cleaned up by the Dispose method.
			// Therefore, you should call GC.SupressFinalize to
			// take this object off the finalization queue
			// and prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}

		protected void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				// The query handle needs no null check: PdhOpenQuery is always called first and
				// assigns it through its out parameter.
				if (!_queryHandle.IsInvalid && !_queryHandle.IsClosed)
				{
					_queryHandle.Close();
				}
				if (_cpuCounterHandle != null && !_cpuCounterHandle.IsInvalid && !_cpuCounterHandle.IsClosed)
				{
					_cpuCounterHandle.Close();
				}

				// Setting the flag makes repeated Dispose calls and the later finalizer call do
				// nothing.
				_disposed = true;
			}
		}

		~CpuUsageCalculator()
		{
			Dispose(false);
		}

		/// <summary>
		/// The marshaller fills this safe handle from the out parameter, and ReleaseHandle calls
		/// PdhCloseQuery when it is closed; zero and -1 count as invalid.
		/// </summary>
		public class PdhQueryHandle : SafeHandleZeroOrMinusOneIsInvalid
		{
			public PdhQueryHandle() : base(true) { }

			protected override bool ReleaseHandle()
			{
				return PdhApi.PdhCloseQuery(handle) == PdhApi.ERROR_SUCCESS;
			}
		}

		/// <summary>
		/// Closing this handle removes the counter from its query via PdhRemoveCounter.
		/// </summary>
		public class PdhCounterHandle : SafeHandleZeroOrMinusOneIsInvalid
		{
			public PdhCounterHandle() : base(true) { }

			protected override bool ReleaseHandle()
			{
				return PdhApi.PdhRemoveCounter(handle) == PdhApi.ERROR_SUCCESS;
			}
		}

		[Flags]
		public enum PdhFormat : uint
		{
			PDH_FMT_RAW = 0x00000010,
			PDH_FMT_ANSI = 0x00000020,
			PDH_FMT_UNICODE = 0x00000040,
			PDH_FMT_LONG = 0x00000100,
			PDH_FMT_DOUBLE = 0x00000200,
			PDH_FMT_LARGE = 0x00000400,
			PDH_FMT_NOSCALE = 0x00001000,
			PDH_FMT_1000 = 0x00002000,
			PDH_FMT_NODATA = 0x00004000,
		}

		/// <summary>
		/// Filled by PdhGetFormattedCounterValue: Update checks CStatus first, then reads data as
		/// the usage percent.
		/// </summary>
		public struct PDH_FMT_COUNTERVALUE
		{
			public Int32 CStatus;
			public double data;
		}

		private static class PdhApi
		{
			public const uint ERROR_SUCCESS = 0;

			/// <summary>
			/// Tried first, then CNTR_CPU_ALT. This path is also the one passed to
			/// PdhAddEnglishCounter as the last resort.
			/// </summary>
			public const string CNTR_CPU = @"\Processor(_Total)\% Processor Time";
			public const string CNTR_CPU_ALT = @"\Processor Information(_Total)\% Processor Time";

			[DllImport("Pdh.dll", CharSet = CharSet.Auto, SetLastError = true)]
			public static extern uint PdhOpenQuery(string szDataSource, IntPtr dwUserData,
				out PdhQueryHandle phQuery);

			[DllImport("pdh.dll", SetLastError = true)]
			public static extern uint PdhCloseQuery(IntPtr hQuery);

			[DllImport("Pdh.dll", CharSet = CharSet.Auto)]
			public static extern uint PdhAddCounter(PdhQueryHandle hQuery,
				string szFullCounterPath, IntPtr dwUserData, out PdhCounterHandle phCounter);

			[DllImport("Pdh.dll", CharSet = CharSet.Auto)]
			public static extern uint PdhAddEnglishCounter(PdhQueryHandle hQuery,
				string szFullCounterPath, IntPtr dwUserData, out PdhCounterHandle phCounter);

			[DllImport("Pdh.dll", SetLastError = true)]
			public static extern uint PdhRemoveCounter(IntPtr hQuery);

			[DllImport("Pdh.dll", SetLastError = true)]
			public static extern uint PdhCollectQueryData(PdhQueryHandle hQuery);

			[DllImport("Pdh.dll", SetLastError = true)]
			public static extern uint PdhGetFormattedCounterValue(PdhCounterHandle phCounter,
				PdhFormat dwFormat, IntPtr lpdwType, out PDH_FMT_COUNTERVALUE pValue);
		}
	}
}
