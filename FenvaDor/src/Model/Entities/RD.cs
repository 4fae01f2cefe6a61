using Newtonsoft.Json;

namespace FenvaDor.Model.Entities
{
    /// <summary>
    /// Booking data inside a notification payload; same short keys as PushNotification but without
    /// a latitude field.
    /// </summary>
    public class Rd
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
        /// Vehicle Longitude
        /// </summary>
        public double Lng { get; set; }

        /// <summary>
        /// Estimated Arrival Time
        /// </summary>
        public double ETA { get; set; }
    }
}
