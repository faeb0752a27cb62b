namespace VIGILClient.Garbenia.API
{
    /// <summary>
    /// Represents information about a camera.
    /// </summary>
    public class Camera
    {
        /// <summary>
        /// Camera's identifier when using LR300-based order numbers.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Camera's name.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// DVR username to use when connecting to the camera.
        /// </summary>
        public string DvrUser { get; set; }
        /// <summary>
        /// DVR password to use when connecting to the camera.
        /// </summary>
        public string DvrPass { get; set; }
        /// <summary>
        /// Serial number of the DVR that hosts the camera.
        /// </summary>
        public string DvrSerial { get; set; }
        /// <summary>
        /// Channel number of the camera on the DVR.
        /// </summary>
        public string DvrCamera { get; set; }
        /// <summary>
        /// IP address of the DVR to which this camera is associated.
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// Port on which to connect for video from this camera.
        /// </summary>
        public int Port { get; set; }
    }

    /// <summary>
    /// Wraps a response from GetCameras with multiple values.
    /// </summary>
    public class GetCamerasResponse
    {
        /// <summary>
        /// The list of cameras.
        /// </summary>
        public System.Collections.Generic.IList<Camera> Values { get; set; }
    }
}
