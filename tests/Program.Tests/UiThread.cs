using System;
using System.Threading;

namespace Program.Tests
{
    internal static class UiThread
    {
        /// <summary>
        /// Runs a test body that shows dialogs on its own STA thread, as the client's UI thread is:
        /// under the test runner's synchronization context the dialogs' timers do not run, and
        /// timers other tests left on the runner's threads don't tick into the dialog's loop.
        /// </summary>
        public static void Run(Action body)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { failure = e; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null) throw new Exception(failure.Message, failure);
        }
    }
}
