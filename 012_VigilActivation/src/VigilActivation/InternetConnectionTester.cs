using System.Net.NetworkInformation;
using System.Threading;

namespace VigilActivation
{
    public static class InternetConnectionTester
    {
        private static bool TestResult { get; set; }

        private static readonly EventWaitHandle TestFinish = new AutoResetEvent(false);

        public static bool TestInternetConnection() => CheckConnectionStatus("www.bing.com");

        /// <summary>
        /// SendAsync returns at once and the wait handle is never awaited, so the result returned
        /// is the one stored by an earlier ping, or false on the first call.
        /// </summary>
        private static bool CheckConnectionStatus(string strIP)
        {
            TestFinish.Reset();
            Ping ping = new Ping();
            ping.PingCompleted += new PingCompletedEventHandler(_TestIP_PingCompleted);
            ping.SendAsync(strIP, 10000, null);
            return TestResult;
        }

        /// <summary>
        /// A missing reply, such as after a timeout or an error, counts as no connection.
        /// </summary>
        private static void _TestIP_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            TestResult = (e.Reply is null) ? false : (e.Reply.Status == IPStatus.Success);
            TestFinish.Set();
        }
    }
}
