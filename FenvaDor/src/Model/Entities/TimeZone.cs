namespace FenvaDor.Model.Entities
{
    public class TimeZone
    {
        /// <summary>
        /// The offsets are cast to int, so any fractional part is dropped.
        /// </summary>
        public TimeZone(GoogleTimeZoneInfo googleTimeZoneInfo)
        {
            RawOffset = (int)googleTimeZoneInfo.RawOffset;
            DstOffset = (int)googleTimeZoneInfo.DSTOffset;
            TimeZoneID = googleTimeZoneInfo.TimeZoneID;
            TimeZoneName = googleTimeZoneInfo.TimeZoneName;
        }

        /// <summary>
        /// Parameterless constructor for serializers; all values stay null.
        /// </summary>
        public TimeZone()
        {
            
        }
        
        // Returned from Google API
        public int? RawOffset { get; set; }    // Offset for time zone at this instant in time without daylight savings adjustments

        public int? DstOffset { get; set; }    // Daylight savings offset for this time zone at this instant in time

        public string TimeZoneID { get; set; }    // Google's specific TimeZoneID

        public string TimeZoneName { get; set; }    // Long government name, i.e. "Australian Eastern Daylight Time"
    }
}
