/*
 * Samples CPU usage once a second on a background thread and raises CPUUsageUpdated with each new
 * percentage. Each event is posted to the synchronization context captured when the sampler was
 * created, so handlers run on that thread. CpuUsageCalculator keeps the current, maximum and
 * average values, and the three accessor methods read them straight from it on any thread.
 */
using System;
using System.Threading;

#region HOW THIS WORKS

/*
 * 
 * This thread runs at background and update the UI progress bar for current CPU Usage periodically.
 * 
 */

#endregion

namespace VIGILClient.MainUI
{
    internal sealed class CPUUsageChangedEventArgs : EventArgs
    {
        public CPUUsageChangedEventArgs(float cpuPercentage)
        {
            CurrentCPUUsagePercentage = cpuPercentage;
        }

        public float CurrentCPUUsagePercentage { get; private set; }
    }

    internal class CCPUUsage
    {        
        private readonly CpuUsageCalculator _cpuUsageCaculator;
        /// <summary>
        /// Captured at construction, so the object must be created on a thread that has a
        /// synchronization context, such as the UI thread, because every update is posted there.
        /// </summary>
        private readonly SynchronizationContext _uiThreadContext = SynchronizationContext.Current;

        public event EventHandler<CPUUsageChangedEventArgs> CPUUsageUpdated = null;

        public CCPUUsage()
        {
            _cpuUsageCaculator = new CpuUsageCalculator();
            // A background thread does not keep the process alive on exit; the loop itself has no
            // stop condition.
            Thread cpuUsageCheckingThread = new Thread(CpuCheckingRoutine)
            {
                IsBackground = true,
                Name = "CCPUUsage!CheckingThread"
            };
            cpuUsageCheckingThread.Start();
        }

        private void CpuCheckingRoutine()
        {
            // Any exception from sampling or posting ends the loop for good and is swallowed, so
            // updates then stop silently.
            try
            {
                while (true)
                {
                    _cpuUsageCaculator.Update();
                    OnPercetageUpdated(_cpuUsageCaculator.CurrentUsage);

                    Thread.Sleep(1000);
                }
            }
            catch (Exception)
            {
            }
        }

        public float MaxUsagePercentage()
        {
            return _cpuUsageCaculator.MaxUsage;
        }

        public float AverageUsagePercentage()
        {
            return _cpuUsageCaculator.AverageUsage;
        }

        public float CurrentUsagePercentage()
        {
            return _cpuUsageCaculator.CurrentUsage;
        }

        private void OnPercetageUpdated(float percentage)
        {
            // Copying the delegate first means the null check and the posted invoke use the same
            // handler list, even if subscribers change in between.
            EventHandler<CPUUsageChangedEventArgs> cpuUsageChangedEventArgs = CPUUsageUpdated;

            if (cpuUsageChangedEventArgs != null)
            {
                _uiThreadContext.Post(
                    arg => cpuUsageChangedEventArgs.Invoke(this, new CPUUsageChangedEventArgs(percentage)), null);
            }
        }
    }
}
