/*
 * Asks a fare estimate for a BookingSummary, with the kind of requested date.
 */
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Requests
{
    public class ServiceEstimateRequestData
    {
        public BookingSummary Booking { get; set; }
        public BookingDateType RequestedDateType { get; set; }
    }
}
