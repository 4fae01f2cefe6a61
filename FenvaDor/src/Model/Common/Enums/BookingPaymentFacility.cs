/*
 * Pairs a payment method value with a text label for it.
 */
namespace FenvaDor.Model.Common.Enums
{
    public class BookingPaymentFacility
    {
        public BookingPaymentMethod PaymentFacility { get; set; }
        public string Label { get; set; }
    }
}
