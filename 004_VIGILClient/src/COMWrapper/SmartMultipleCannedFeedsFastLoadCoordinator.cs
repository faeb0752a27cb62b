/*
 * Wraps the COM multiple-load coordinator so that a using block brackets code between
 * StartMultipleLoad, called on construction, and EndMultipleLoad, called on Dispose or
 * finalization.
 */
using System;

namespace VIGILClient.COMWrapper;

internal class SmartMultipleCannedFeedsFastLoadCoordinator : IDisposable
{
    public SmartMultipleCannedFeedsFastLoadCoordinator()
    {
        _coordinator.StartMultipleLoad();
    }
    
    ~SmartMultipleCannedFeedsFastLoadCoordinator()
    {
        DisposeImpl();
    }
    
    public void Dispose()
    {
        DisposeImpl();
        GC.SuppressFinalize(this);
    }
    
    private void DisposeImpl()
    {
        // The guard makes a repeated Dispose call do nothing after the first EndMultipleLoad.
        if (_disposed == false)
        {
            _coordinator.EndMultipleLoad();
            _coordinator = null!;
            _disposed = true;
        }
    }

    private bool _disposed = false;
    private ATLCANNEDFEEDCLIENTLib.MultipleCannedFeedFastLoadCoordinator
        _coordinator = new ATLCANNEDFEEDCLIENTLib.MultipleCannedFeedFastLoadCoordinatorClass();
}
