/*
 * Base of BookingDetails and Booking, and sent on its own for a fare estimate through
 * ServiceEstimateRequestData. Its references start null here; Booking's constructor fills Pickup,
 * Price, Fleet and CarType. A null RequestedDateUTC means no requested time, which Booking's
 * HasRequestedDate and IsFutureBooking read.
 */
using System;
using FenvaDor.Model.Common;
using FenvaDor.Model.Common.Enums;

namespace FenvaDor.Model.Entities
{
    /// <summary>
    /// What a booking is: where, when, which fleet and car type, and how it is paid.
    /// </summary>
    public class BookingSummary
    {
        public BookingIdentifier Identifier { get; set; }
        public DispatchStatus Status { get; set; }
        public string StatusText { get; set; }
        public DateTime CreatedDateUTC { get; set; }
        public DateTime? RequestedDateUTC { get; set; }
        public DateTime? RequestedDateLocal { get; set; }
        public NameIdentifierPair Fleet { get; set; }
        public NameIdentifierPair CarType { get; set; }
        public BookingLocation Pickup { get; set; }
        public BookingLocation Destination { get; set; }
        public BookingLocation[] ExtraStops { get; set; }
        public BookingPrice Price { get; set; }
        public BookingPaymentMethod PaymentMethod { get; set; }
        public BookingPaymentMethod? PaymentMethod_CoPayment { get; set; }
    }
}
