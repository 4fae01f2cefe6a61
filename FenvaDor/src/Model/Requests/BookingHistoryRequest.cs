/*
 * A booking history query, optionally bounded by a UTC creation time.
 */
using System;

namespace FenvaDor.Model.Requests
{
    public class BookingHistoryRequest
    {
        public DateTime? FromBookingCreatedDateUTC { get; set; }
    }
}
