/*
 * Names the booking to cancel by its BookingIdentifier.
 */
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Requests
{
    public class CancelBookingRequestData
    {
        public BookingIdentifier Identifier { get; set; }
    }
}
