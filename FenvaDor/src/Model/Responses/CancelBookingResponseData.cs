/*
 * The booking's status after cancelling, which Booking.UpdateDetails applies when present.
 */
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class CancelBookingResponseData
    {
        public BookingStatus BookingStatus { get; set; }
    }
}
