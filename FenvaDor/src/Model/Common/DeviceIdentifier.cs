namespace FenvaDor.Model.Common
{
    /// <summary>
    /// Model class associated with the varibles that needs to store in the device
    /// </summary>
    public class DeviceIdentifier
    {
        /// <summary>
        /// Identity of this device for the server.
        /// </summary>
        public string DeviceID { get; set; }
        public string DeviceType { get; set; }
    }
}
