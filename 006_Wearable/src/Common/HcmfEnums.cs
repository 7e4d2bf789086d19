namespace Wearable.Common
{
    /// <summary>
    ///     Strength of the meter signal; packed into the UX state data, where the screens draw one
    ///     dark circle per level
    /// </summary>
    public enum HcmfMovementStrength
    {
        None,
        Weak,
        Medium,
        Strong
    }

    /// <summary>
    ///     Why a finder session was interrupted; packed into two bits of the interrupted UX state,
    ///     so there are at most four values and 0 stands for none
    /// </summary>
    public enum HcmfInterruptionReason
    {
        BluetoothDisabled = 1
    }
}
