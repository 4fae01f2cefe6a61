using Newtonsoft.Json;
using System.Net.Http;

namespace FenvaDor.Model.Common
{
    /// <summary>
    /// Per-build settings identifying the app, its home system and theme.
    /// </summary>
    public class DeviceSettings
    {
        public string AppVersion { get; set; }
        public string DeviceType { get; set; }
        /// <summary>
        /// Operating System
        /// </summary>
        public string OS { get; set; }
        /// <summary>
        /// Tag
        /// </summary>
        public string TagName { get; set; }
        /// <summary>
        /// System Identifier
        /// </summary>
        public string HomeSystemID { get; set; }
        /// <summary>
        /// Market area
        /// </summary>
        public string HomeCity { get; set; }
        /// <summary>
        /// System theme
        /// </summary>
        public string ThemeName { get; set; }
        /// <summary>
        /// System Group
        /// </summary>
        public string SystemGroup { get; set; }
        /// <summary>
        /// Host used until a home system URL is resolved.
        /// </summary>
        public string DefaultHostURL { get; set; }
        /// <summary>
        /// Base addresses of the reverse-geocoding/time-zone and venue-search web services.
        /// </summary>
        public string GoogleBaseURL { get; set; }
        public string FourSquareBaseURL { get; set; }
        /// <summary>
        /// City coordinates are held as strings and must be parsed before use.
        /// </summary>
        public string CityLat { get; set; }
        public string CityLng { get; set; }
    }
}
