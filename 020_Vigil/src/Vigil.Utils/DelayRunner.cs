using System;
using System.Threading;
using System.Threading.Tasks;

namespace Vigil.Utils
{
    /// <summary>Runs an action once after a delay.</summary>
    public class DelayRunner
    {
        /// <summary>
        /// Runs the action after the given milliseconds on the synchronization context of the
        /// calling thread (the UI thread for a form), or on a pool thread when there is none.
        /// </summary>
        public void DelayRunInCallerSyncContext(int milliseconds, Action action)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            Task.Delay(milliseconds).ContinueWith(_ =>
            {
                if (context != null)
                {
                    context.Post(state => action(), null);
                }
                else
                {
                    action();
                }
            });
        }
    }
}
