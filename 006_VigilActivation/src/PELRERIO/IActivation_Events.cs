using System.Runtime.InteropServices;

namespace PELRERIO
{
    /// <summary>
    /// COM source (event) interface of ActivationManager. The manager raises no events, so it has
    /// no members; COM clients only bind to its Guid.
    /// </summary>
    [ComVisible(true),
     Guid("6B1C0E52-3D7A-4F0B-9E51-2C8A4D7F1B93"),
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IActivation_Events
    {
    }
}
