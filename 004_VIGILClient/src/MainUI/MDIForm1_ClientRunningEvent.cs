/*
 * Creates or opens a named manual-reset event that stays signalled while the client runs. The
 * settings synchronizer's thread polls this event and stops once Exit closes it.
 */
using System.Threading;

namespace VIGILClient.MainUI
{
    internal class MDIForm1_ClientRunningEvent
    {
        internal EventWaitHandle ClientRunningEvent { get; private set; }

        private const string ClientRunningEventName = "d8f0d111-7fb9-413d-886d-699fc4c537fc";

        internal MDIForm1_ClientRunningEvent() 
        {
            ClientRunningEvent = new EventWaitHandle(true, EventResetMode.ManualReset, ClientRunningEventName, out var createdNew);
            // The initial state applies only when the event is newly created, so an existing event
            // is set explicitly.
            if (!createdNew)
                ClientRunningEvent.Set();
        }

        internal void Exit()
        {
            ClientRunningEvent.Close();
            ClientRunningEvent = null;
        }
    }
}
