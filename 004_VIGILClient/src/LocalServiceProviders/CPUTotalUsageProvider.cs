/*
 * Holds a lazily created CCPUUsage instance behind a local service provider whose Run and Destroy
 * do nothing. The detector therefore exists only once the CPUUsageDetector property is first read,
 * and this class never releases it. The start option defaults to StartAfterMainUiDisplayed.
 */
using VIGILClient.MainUI;

namespace VIGILClient.LocalServiceProviders
{
    internal class CPUTotalUsageProvider : ILocalServiceProvider
    {
        private readonly LocalServiceStartOption _startOption;
        private CCPUUsage _CPUUsageDetector;
        
        public CPUTotalUsageProvider(LocalServiceStartOption startOption = LocalServiceStartOption.StartAfterMainUiDisplayed)
        {
            _startOption = startOption;
        }

        public CCPUUsage CPUUsageDetector
        {
            get
            {
                // The first read creates the detector, and later reads return that same instance.
                if (_CPUUsageDetector == null)
                {
                    _CPUUsageDetector = new CCPUUsage();
                }
                return _CPUUsageDetector;
            }
        }

        #region ILocalServiceProvider implement
        void ILocalServiceProvider.Run()
        {
        }

        void ILocalServiceProvider.Destroy()
        {
        }

        LocalServiceStartOption ILocalServiceProvider.StartOption
        {
            get
            {
                return _startOption;
            }
        }
        #endregion
    }
}
