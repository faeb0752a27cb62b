using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Vigil.ThreadHelpers
{
    /// <summary>
    /// One background single-threaded-apartment thread that runs queued tasks in order, for work on
    /// COM objects that the caller does not wait for.
    /// </summary>
    public sealed class StaBackgroundExecutiveThread
    {
        public static StaBackgroundExecutiveThread SingletonInstance { get; } = new StaBackgroundExecutiveThread();

        private readonly BlockingCollection<Action> _tasks = new BlockingCollection<Action>();

        private StaBackgroundExecutiveThread()
        {
            var thread = new Thread(Run) { IsBackground = true, Name = nameof(StaBackgroundExecutiveThread) };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public void EnqueueAysncTask(Action task)
        {
            _tasks.Add(task);
        }

        private void Run()
        {
            foreach (Action task in _tasks.GetConsumingEnumerable())
            {
                try
                {
                    task();
                }
                catch (Exception)
                {
                    // A failed task does not stop the ones queued after it.
                }
            }
        }
    }
}
