/*
 * The booking's status as returned after an update.
 */
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Responses
{
    public class UpdateBookingResponseData
    {
        public BookingStatus BookingStatus { get; set; }
    }
}
