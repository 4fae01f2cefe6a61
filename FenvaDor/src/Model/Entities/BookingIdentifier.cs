/*
 * A booking's identifier and the customer's own reference for it.
 */
namespace FenvaDor.Model.Entities
{
    public class BookingIdentifier
    {
        public string Identifier { get; set; }
        public string UserBookingReference { get; set; }
    }
}
