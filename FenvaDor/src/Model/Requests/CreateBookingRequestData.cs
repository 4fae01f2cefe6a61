/*
 * The full Booking to create, with the kind of requested date.
 */
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Requests
{
    public class CreateBookingRequestData
    {
        public Booking Booking { get; set; }
        public BookingDateType RequestedDateType { get; set; }
    }
}
