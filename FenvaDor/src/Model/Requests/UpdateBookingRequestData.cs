/*
 * Changes to an existing booking named by Identifier: preferred service, pickup remark, price and
 * tip.
 */
using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;

namespace FenvaDor.Model.Requests
{
    public class UpdateBookingRequestData
    {
        public BookingIdentifier Identifier { get; set; }
        public bool IsPreferredService { get; set; }
        public NameIdentifierPair PickupRemarks { get; set; }
        public BookingPrice Price { get; set; }
        public TipInfo Tip { get; set; }
    }
}
