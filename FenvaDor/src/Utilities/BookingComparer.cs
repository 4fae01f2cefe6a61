using System.Collections.Generic;
using FenvaDor.Model.Entities;

namespace FenvaDor.Utilities
{
    /// <summary>
    /// Treats bookings as equal when their Identifier.Identifier values match.
    /// </summary>
    public class BookingComparer : IEqualityComparer<Booking>
    {
        // Bookings are equal if their identifiers are equal.
        public int GetHashCode(Booking co)
        {
            if (co == null)
            {
                // Null bookings hash to 0, matching Equals, which treats two nulls as equal.
                return 0;
            }
            // Throws if Identifier is null; its inner value must be set for hashing.
            return co.Identifier.Identifier.GetHashCode();
        }

        public bool Equals(Booking x1, Booking x2)
        {
            // Check whether the compared objects reference the same data.
            if (object.ReferenceEquals(x1, x2))
            {
                return true;
            }

            // Check whether any of the compared objects is null.
            if (x1 == null || x2 == null)
            {
                return false;
            }

            // Check whether the bookings' identifiers are equal.
            return x1.Identifier.Identifier == x2.Identifier.Identifier;
        }
    }
}
