/*
 * Maps a time zone lookup response onto typed properties. Each DataMember Name matches a lowercase
 * JSON key, so a property can be renamed freely, but changing a Name string stops that field from
 * being read.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;

namespace FenvaDor.Model.Entities
{
    [DataContract]
    public class GoogleTimeZoneInfo
    {
        [DataMember(Name = "dstOffset")]
        public double DSTOffset { get; set; }

        [DataMember(Name = "rawOffset")]
        public double RawOffset { get; set; }

        [DataMember(Name = "status")]
        public string Status { get; set; }

        [DataMember(Name = "timeZoneId")]
        public string TimeZoneID { get; set; }

        [DataMember(Name = "timeZoneName")]
        public string TimeZoneName { get; set; }

        [DataMember(Name = "error_message")]
        public string ErrorMessage { get; set; }
    }
}
