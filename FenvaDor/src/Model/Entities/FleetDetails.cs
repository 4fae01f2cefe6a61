/*
 * Fleet entry listing its car types and allowed payment methods, with a default payment method, a
 * default car type ID and a price-quote flag; ToString gives the inherited Name.
 */
#region

using System.Collections.Generic;
using FenvaDor.Model.Common;
using FenvaDor.Model.Common.Enums;

#endregion

namespace FenvaDor.Model.Entities
{
    public class FleetDetails : NameIdentifierPair
    {
        public List<CarType> CarTypes { get; set; }

        public List<BookingPaymentMethod> PaymentMethods { get; set; }

        public BookingPaymentMethod DefaultPaymentMethod { get; set; }

        public string DefaultCarTypeID { get; set; }

        public bool PriceQuoteEnabled { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
