using System.Net.NetworkInformation;
using System.Threading;

namespace VigilActivation
{
    public static class InternetConnectionTester
    {
        private static readonly EventWaitHandle TestFinish = new AutoResetEvent(false);

        /// <summary>
        /// The result is shared by all callers, with no lock around it.
        /// </summary>
        private static bool TestResult { set; get; }

        public static bool TestInternetConnection()
        {
            return CheckConnectionStatus("www.bing.com");
        }

        /// <summary>
        /// Checks the connection status.
        /// </summary>
        /// <param name="strIP">The STR ip.</param>
        /// <returns></returns>
        private static bool CheckConnectionStatus(string strIP)
        {
            // The event is reset and later set by the handler, and waited on before returning.
            TestFinish.Reset();
            Ping ping = new Ping();
            ping.PingCompleted += _TestIP_PingCompleted;
            // The ping runs asynchronously with a ten-second timeout, started from a pool thread
            // so the handler is not posted back to a caller's context that is blocked waiting.
            ThreadPool.QueueUserWorkItem(_ => ping.SendAsync(strIP, 10 * 1000, null));
            TestFinish.WaitOne();
            return TestResult;
        }

        /// <summary>
        /// Handles the PingCompleted event of the TestIPAddress control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PingCompletedEventArgs"/> instance containing the event data.</param>
        private static void _TestIP_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            // A missing reply, from a timeout or error, counts as no connection.
            TestResult = e.Reply == null ?
                            false :
                            e.Reply.Status == IPStatus.Success ?
                                true :
                                false;
            TestFinish.Set();
        }

    }
}
