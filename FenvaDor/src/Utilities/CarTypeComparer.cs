/*
 * Compares car types by Identifier for set and distinct operations. Equal references always match,
 * null equals only null, and a null car type hashes to zero.
 */
using System.Collections.Generic;
using FenvaDor.Model.Entities;

namespace FenvaDor.Utilities
{
    public class CarTypeComparer : IEqualityComparer<CarType>
    {

        public int GetHashCode(CarType ct)
        {
            if (ct == null)
                return 0;

            return ct.Identifier.GetHashCode();
        }

        public bool Equals(CarType x1, CarType x2)
        {
            if (object.ReferenceEquals(x1, x2))
                return true;

            if (x1 == null || x2 == null)
                return false;

            return x1.Identifier == x2.Identifier;
        }
    }
}
