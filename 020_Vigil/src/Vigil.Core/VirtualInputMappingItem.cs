namespace Vigil.Core
{
    /// <summary>
    /// One virtual input of the virtual switch: the number the operator keys in on an input
    /// device, mapped to a camera (1-based DVR input) of a recorder.
    /// </summary>
    public class VirtualInputMappingItem
    {
        public int VirtualInput { get; set; }
        public int DvrInput { get; set; }
        public string ServerGuid { get; set; } = string.Empty;
        public string ServerIp { get; set; } = string.Empty;
        public string ServerPort { get; set; } = string.Empty;
        public string CameraName { get; set; } = string.Empty;

        /// <summary>The list key of the mapping: "_" and the virtual input, e.g. "_5".</summary>
        public string Key => "_" + VirtualInput;

        /// <summary>A new mapping with no input, recorder or camera set.</summary>
        public static VirtualInputMappingItem Empty => new VirtualInputMappingItem();

        public VirtualInputMappingItem Clone()
        {
            return (VirtualInputMappingItem)MemberwiseClone();
        }
    }
}
