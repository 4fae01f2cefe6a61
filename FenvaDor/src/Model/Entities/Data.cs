using Newtonsoft.Json;

namespace FenvaDor.Model.Entities
{
    /// <summary>
    /// Wrapper of a notification payload: message text plus the booking data under "rd".
    /// </summary>
    public class Data
    {
        /// <summary>
        /// Notification message
        /// </summary>
        [JsonProperty("message")]
        public string Message { get; set; }

        /// <summary>
        /// Booking Data
        /// </summary>
        public Rd rd { get; set; }
    }
}
