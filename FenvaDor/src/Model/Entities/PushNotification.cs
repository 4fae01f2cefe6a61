using Newtonsoft.Json;

namespace FenvaDor.Model.Entities
{
    /// <summary>
    /// Booking status pushed to the device; the short JSON names map the compact payload keys onto
    /// readable properties.
    /// </summary>
    public class PushNotification
    {      
        /// <summary>
        /// CYTALIA Booking ID
        /// </summary>
        [JsonProperty("BId")]
        public int BookingID { get; set; }

        /// <summary>
        /// External provided user ref
        /// </summary>
        [JsonProperty("URef")]
        public string UserBookingReference { get; set; }

        /// <summary>
        /// Status ID
        /// </summary>
        [JsonProperty("Sts")]
        public int Status { get; set; }

        /// <summary>
        /// Status Text
        /// </summary>
        [JsonProperty("Stxt")]
        public string StatusText { get; set; }

        /// <summary>
        /// Local Current Time
        /// </summary>
        public string LCT { get; set; }

        /// <summary>
        /// Vehicle ID
        /// </summary>
        public string Car { get; set; }

        /// <summary>
        /// Vehicle Latitude
        /// </summary>
        public double Lat { get; set; }

        /// <summary>
        /// Vehicle Longitude
        /// </summary>
        public double Lng { get; set; }

        /// <summary>
        /// Estimated Arrival Time
        /// </summary>
        public double ETA { get; set; }
    }
}
