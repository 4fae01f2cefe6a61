/*
 * The booking as the service returned it after creation.
 */
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class CreateBookingResponseData
    {
        public Booking Booking { get; set; }
    }
}
