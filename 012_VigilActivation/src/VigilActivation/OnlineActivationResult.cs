namespace VigilActivation
{
    /// <summary>
    /// Numerically identical to PELRERIO.OnlineSUPActivationResult, so casts between the two rely on
    /// matching numbers.
    /// </summary>
    public enum OnlineActivationResult
    {
        Successfully = 0,
        Actived = 1,
        InvalidSerialNumber = 2,
        ExpiredTime = 3,
        KeyErr = 4,
        ActivationErr = 5,
        NoKey = 6,
        NonExistentSN = 7,
        Err = 8,
    }
}
