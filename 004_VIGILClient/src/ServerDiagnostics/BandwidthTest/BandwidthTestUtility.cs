/*
 * Runs a timed download test against a server with a BandwidthTester object. The test blocks the
 * calling thread, which keeps handling window messages through Application.DoEvents. ExecuteTest
 * sets the transfer size and starts the tester through TestNetworkSpeedTask. PepareChecking then
 * waits for the first data, and a loop polls every 20 ms, raising UpdateDownloadSpeedEvent with
 * GetSpeed's figure and BandwidthTestStatusChangedEvent on status changes. StopTest can run from a
 * window handler during one of those message pumps: it sets the ManualResetEvent the loop checks,
 * then stops and drops the tester.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ATLCANNEDFEEDCLIENTLib;  
using Vigil.Utils;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom.Common;

namespace VIGILClient.ServerDiagnostics.BandwidthTest
{
    /// <summary>
    /// Calculate the Download Speed of Network Bandwidth Test
    /// </summary>
    public class BandwidthTestUtility
    {
        public delegate void UpdateDownloadSpeedHandler(BandwidthTestUtility.EnumBandwidthTestType testType,double nBps);

        /// <summary>
        /// Server whose addresses and smart-search port the tester connects to; it is fixed for the
        /// life of the instance.
        /// </summary>
        private readonly CServer _mCurrentSrv;

        public event UpdateDownloadSpeedHandler UpdateDownloadSpeedEvent;

        public event EventHandler<BandwidthTestEventArgs> BandwidthTestStatusChangedEvent;

        /// <summary>
        /// Indicate whether the thread has running or not,will be set to true automatically when user call ExecuteTest,once this thread finished will reset value to false
        /// </summary>
        public bool IsThreadRunning { get; private set; }

        /// <summary>
        /// Written by StopTest, ErrorHandle and ExecuteTest; after its loop, ExecuteTest reads it
        /// to decide whether a final speed and status are still to be reported.
        /// </summary>
        private EnumBandwidthTestStatus _mCurrentStatus;

        /// <summary>
        /// Signalled by StopTest to break ExecuteTest's polling loop. ExecuteTest resets it at
        /// start and end, so a stop left from an earlier run does not cancel the next one.
        /// </summary>
        private readonly ManualResetEvent _mEvent = new ManualResetEvent(false);

        /// <summary>
        /// Length for sending test-data(in MB)
        /// </summary>
        private int _totalDataNumber = 10;

        /// <summary>
        /// Bytes so far and elapsed seconds as read from the tester by PepareChecking and
        /// HeartBeatCheck; GetSpeed computes from both.
        /// </summary>
        private long _receivedDataSize;
        private long _durationOfTime;

        /// <summary>
        /// Static, so all instances share one tester; each TestNetworkSpeedTask call replaces it
        /// and StopTest sets it to null.
        /// </summary>
        private static BandwidthTester _bandwidthTester;

        /// <summary>
        /// One MB in bytes; AutoAdjustParams multiplies it by the MB count to get _totalDataSize.
        /// </summary>
        private readonly int _totalDataUnit = 1024 * 1024;
        private int _totalDataSize;

        /// <summary>
        /// True from tester start until StopTest or ErrorHandle stops the tester; both wait loops
        /// end once it clears.
        /// </summary>
        private bool _testNetworkSpeedTaskRunning;

        public enum EnumBandwidthTestType
        {
            SingleLiveTest,
            SinglePlaybackTest,
            TotalBandwidth
        }

        public enum EnumBandwidthTransferType
        {
            AllType,
            Upload,
            Download
        }

        public enum EnumBandwidthTestStatus
        {
            NotStart,
            Starting,
            Running,
            UserStopped,
            ErrorStopped,
            Finished,
        }

        public BandwidthTestUtility(CServer srv)
        {
            _mCurrentSrv = srv;
        }

        public class BandwidthTestEventArgs : EventArgs
        {
            public EnumBandwidthTestType TestType;
            public EnumBandwidthTransferType TransferType;
            public EnumBandwidthTestStatus TestStatus;
        }

        /// <summary>
        /// Stop the bandwidth test (stop the send/receive data thread we ran)
        /// </summary>
        /// <param name="isForced">
        /// Forced to stop the tester even when the thread is not running</param>
        public void StopTest(bool isForced = false)
        {
            // isForced lets a caller stop and drop the tester even after IsThreadRunning has
            // already gone false.
            if (IsThreadRunning | isForced)
            {
                IsThreadRunning = false;
                _mCurrentStatus = EnumBandwidthTestStatus.UserStopped;
                // The next WaitOne(0) in ExecuteTest's loop then returns true, so the loop exits
                // on its next check.
                _mEvent.Set();
                if (_bandwidthTester != null!)
                {
                    if (_testNetworkSpeedTaskRunning)
                    {
                        _bandwidthTester.Stop();
                        _testNetworkSpeedTaskRunning = false;
                    }
                    _bandwidthTester = null;
                }
            }
        }

        private void UpdateDownloadSpeed(EnumBandwidthTestType testType, double downloadSpeed)
        {
            // Pumps pending window messages first; this is where a stop request can be handled
            // while ExecuteTest runs on the same thread.
            Application.DoEvents();
            UpdateDownloadSpeedEvent?.Invoke(testType, downloadSpeed);
        }

        private void ErrorHandle(EnumBandwidthTestType testType, bool isError)
        {
            if (_testNetworkSpeedTaskRunning && _bandwidthTester != null!)
            {
                _bandwidthTester.Stop();
                _testNetworkSpeedTaskRunning = false;
            }
            IsThreadRunning = false;
            // isError false marks a normal end, as when ExecuteTest hits its 30-second limit.
            _mCurrentStatus = isError ? EnumBandwidthTestStatus.ErrorStopped : EnumBandwidthTestStatus.Finished;
            ReportTestStatus(testType, EnumBandwidthTransferType.AllType, _mCurrentStatus);
        }

        private void ReportTestStatus(EnumBandwidthTestType testType, EnumBandwidthTransferType transferType, EnumBandwidthTestStatus status)
        {
            BandwidthTestStatusChangedEvent?.Invoke(this, new BandwidthTestEventArgs
            {
                TestType = testType,
                TransferType = transferType,
                TestStatus = status
            });
        }

        public void ExecuteTest(EnumBandwidthTestType testType)
        {
            IsThreadRunning = true;
            AutoAdjustParams();
            if (testType == EnumBandwidthTestType.TotalBandwidth)
            {
                // Total-bandwidth runs move eight times the data: 50 MB becomes 400 MB, or 1 MB
                // becomes 8 MB for a simulated server.
                _totalDataSize *= 8;
            }
            _durationOfTime = 0;
            _receivedDataSize = 0;
            // Clears any stop signal left from an earlier StopTest before the loop reads the
            // event.
            _mEvent.Reset();
            _mCurrentStatus = EnumBandwidthTestStatus.Running;
            TestNetworkSpeedTask(testType, EnumBandwidthTransferType.Download);
            Application.DoEvents();
            // No data within PepareChecking's wait counts as an error. A stop during the wait
            // returns true instead and falls through to the checks below.
            if (!PepareChecking()) { ErrorHandle(testType, true); return; }
            if (IsThreadRunning && _testNetworkSpeedTaskRunning)
            {
                ReportTestStatus(testType, EnumBandwidthTransferType.AllType, EnumBandwidthTestStatus.Starting);
                // Ends when all bytes have arrived, StopTest signals the event, or the tester flag
                // clears.
                while (_testNetworkSpeedTaskRunning && _totalDataSize > _receivedDataSize && !_mEvent.WaitOne(0))
                {
                    Thread.Sleep(20);
                    if (!HeartBeatCheck()) { ErrorHandle(testType, true); break; }
                    UpdateDownloadSpeed(testType, GetSpeed());

                    // Elapsed seconds come from the tester; at 30 the run ends as finished, not
                    // failed, however much was transferred.
                    if (_durationOfTime >= 30)
                    {
                        ErrorHandle(testType, false); break;
                    }
                }
                if (_mCurrentStatus != EnumBandwidthTestStatus.ErrorStopped) { _mCurrentStatus = EnumBandwidthTestStatus.Finished; }
            }
            // Error ends were already reported by ErrorHandle, so only other ends send a last
            // speed and status here.
            if (_mCurrentStatus != EnumBandwidthTestStatus.ErrorStopped)
            {
                UpdateDownloadSpeed(testType, GetSpeed());
                ReportTestStatus(testType, EnumBandwidthTransferType.AllType, _mCurrentStatus);
                Application.DoEvents();
            }
            IsThreadRunning = false;
            _mEvent.Reset();
        }

        private void TestNetworkSpeedTask(EnumBandwidthTestType testType,
            EnumBandwidthTransferType type)
        {
            ReportTestStatus(testType, type, EnumBandwidthTestStatus.Running);
            Application.DoEvents();
            _receivedDataSize = 0;
            _durationOfTime = 0;
            // A fresh tester is made for each run; the static field makes it reachable from
            // StopTest.
            _bandwidthTester = new BandwidthTesterClass();
            _testNetworkSpeedTaskRunning = true;
            switch (testType)
            {
                case EnumBandwidthTestType.SingleLiveTest:
                    // Live and total tests target RemoteServerOriginal while playback targets
                    // RemoteServer. All three use the smart-search port and the byte count from
                    // AutoAdjustParams, and differ in the two trailing flags.
                    _bandwidthTester.Start(_mCurrentSrv.RemoteServerOriginal, _mCurrentSrv.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), _totalDataSize, true, false);
                    break;
                case EnumBandwidthTestType.SinglePlaybackTest:
                    _bandwidthTester.Start(_mCurrentSrv.RemoteServer, _mCurrentSrv.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), _totalDataSize, false, false);
                    break;
                case EnumBandwidthTestType.TotalBandwidth:
                    _bandwidthTester.Start(_mCurrentSrv.RemoteServerOriginal, _mCurrentSrv.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort), _totalDataSize, true, true);
                    break;
            }
        }
        /// <summary>
        /// Adjust the test data size, a simulated dvr downloads less data
        /// </summary>
        private void AutoAdjustParams()
        {
            // Example: a non-simulated server gets 50 × 1,048,576 = 52,428,800 bytes.
            _totalDataNumber = _mCurrentSrv.IsSimulatedDvr ? 1 : 50;
            _totalDataSize = _totalDataNumber * _totalDataUnit;
        }


        private bool PepareChecking()
        {
            // 1500 passes of 20 ms give roughly 30 seconds to wait for the first data.
            int count = 1500; //20x1500 ,the time we wait for 
            while (count-- > 0 && IsThreadRunning && _testNetworkSpeedTaskRunning)
            {
                Application.DoEvents();
                Thread.Sleep(20);
                // A stop during the wait counts as success, so ExecuteTest does not report it as
                // an error.
                if (!IsThreadRunning || !_testNetworkSpeedTaskRunning) return true;
                if (_bandwidthTester != null!)
                {
                    // Tester values that fail to convert fall back to 0, which keeps this loop
                    // waiting.
                    _durationOfTime = NoneExceptionConvert.ToLongWithDefault(_bandwidthTester.ElapsedSeconds, 0);
                    _receivedDataSize = NoneExceptionConvert.ToLongWithDefault(_bandwidthTester.Transferred, 0);
                }
                // Both time and bytes must be positive, so the first speed shown after this is
                // above zero.
                if (_durationOfTime > 0 && _receivedDataSize > 0) return true;
            }
            return false;
        }

        private bool HeartBeatCheck()
        {
            if (_testNetworkSpeedTaskRunning)
            {
                _durationOfTime = NoneExceptionConvert.ToLongWithDefault(_bandwidthTester.ElapsedSeconds, 0);
                _receivedDataSize = NoneExceptionConvert.ToLongWithDefault(_bandwidthTester.Transferred, 0);
                // A failed conversion reads as 0, so only a negative byte count fails the check.
                return _receivedDataSize >= 0;
            }
            return false;
        }
        private double GetSpeed()
        {
            if (_durationOfTime > 0)
            {
                // Example: 5,242,880 bytes over 10 seconds gives 8 × 5,242,880 ÷ 10,240 = 4096.
                return (8 * _receivedDataSize) / (_durationOfTime * 1024d);
            }
            return 0;
        }
    }

}
