using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;

namespace VigilActivation
{
    public static class InternetConnectionTester
    {
        private static bool TestResult { get; set; }

        private static readonly EventWaitHandle TestFinish = new AutoResetEvent(false);

        public static bool TestInternetConnection() => CheckConnectionStatus("www.bing.com");

        /// <summary>
        /// SendAsync is started on a pool thread and the wait handle is awaited, so the result returned
        /// is the one stored by this ping.
        /// </summary>
        private static bool CheckConnectionStatus(string strIP)
        {
            TestFinish.Reset();
            Ping ping = new Ping();
            ping.PingCompleted += new PingCompletedEventHandler(_TestIP_PingCompleted);
            Task.Run(() => ping.SendAsync(strIP, 10000, null)).GetAwaiter().GetResult();
            TestFinish.WaitOne();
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
