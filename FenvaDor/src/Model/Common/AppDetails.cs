using FenvaDor.Singletons;
using System;

namespace FenvaDor.Model.Common
{
    /// <summary>
    /// Model class associated with the varibles that needs to store in the
    /// device to identify each device in the device.This supply data to the 
    /// API that store data in the database model
    /// </summary>
    public class AppDetails : DeviceIdentifier
    {
        /// <summary>
        /// Sent to the API to register this install; LCID identifies the device language.
        /// </summary>
        public string DeviceOS { get; set; }
        public string AppVersion { get; set; }
        public string TagName { get; set; }
        public Int32 LCID { get; set; }
    }
}
