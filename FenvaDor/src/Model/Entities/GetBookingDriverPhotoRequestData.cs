/*
 * Pairs a booking identifier with a driver identifier as request data.
 */
#region

using FenvaDor.Model.Common;

#endregion

namespace FenvaDor.Model.Entities
{
    public class GetBookingDriverPhotoRequestData
    {
        public BookingIdentifier Identifier { get; set; }

        public string DriverIdentifier { get; set; }
    }
}
