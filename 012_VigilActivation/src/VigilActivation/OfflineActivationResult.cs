namespace VigilActivation
{
    /// <summary>
    /// Numerically identical to PELRERIO.OfflineSUPActivationResult, so values can be cast between
    /// the two. Keep them in step.
    /// </summary>
    public enum OfflineActivationResult
    {
        Successfully = 0,
        Failed = 1,
        InvalidSerialNumber = 2,
        ExpiredTime = 3,
        InvalidActiveKey = 4,
        Err = 5,
    }
}
