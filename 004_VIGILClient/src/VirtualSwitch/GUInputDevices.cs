namespace VIGILClient.VirtualSwitch
{
    /// <summary>
    /// Names of the values the input devices' commands carry in the virtual switch.
    /// </summary>
    internal static class GUInputDevices
    {
        /// <summary>
        /// The layout of a virtual switch monitor as frmVirtualSwitch.AdjustLayout takes it: one,
        /// four, nine or sixteen regions, filled from the top left.
        /// </summary>
        internal enum tagNLayout
        {
            e1DUsingTopLeftFirst = 0,
            e4DUsingTopLeftFirst = 1,
            e9DUsingTopLeftFirst = 2,
            e16DUsingTopLeftFirst = 3
        }
    }
}
