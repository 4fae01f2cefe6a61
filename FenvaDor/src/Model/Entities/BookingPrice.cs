/*
 * A booking's price kind with an optional amount and estimate. IsBidProvided needs a Bid type and
 * an amount; Clear returns a fresh price without changing this one.
 */
using FenvaDor.Model.Common.Enums;

namespace FenvaDor.Model.Entities
{
    public class BookingPrice
    {
        public BookingPriceType Type { get; set; }
        public decimal? Amount { get; set; }
        public decimal? Estimate { get; set; }
        public bool IsBidProvided => Type == BookingPriceType.Bid && Amount.HasValue;

        public BookingPrice Clear()
        {
            return new BookingPrice();
        }
    }
}
