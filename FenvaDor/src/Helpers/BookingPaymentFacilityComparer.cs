/*
 * Treats two booking payment facility entries as equal when their payment facility values match,
 * so set or distinct operations keep one entry per facility.
 */
using System.Collections.Generic;
using FenvaDor.Model.Common.Enums;

namespace FenvaDor.Helpers
{
    public class BookingPaymentFacilityComparer : IEqualityComparer<BookingPaymentFacility>
    {

        public bool Equals(BookingPaymentFacility x, BookingPaymentFacility y)
        {
            return x.PaymentFacility == y.PaymentFacility;
        }

        public int GetHashCode(BookingPaymentFacility obj)
        {
            return obj.PaymentFacility.GetHashCode();
        }
    }
}
