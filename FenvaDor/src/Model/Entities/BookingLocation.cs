/*
 * A pickup, destination or extra stop of a booking: its address, its address kind and a remark.
 * ToString gives the formatted display address, or an empty string when Address has been set to
 * null.
 */
using FenvaDor.Model.Common;

namespace FenvaDor.Model.Entities
{
    public class BookingLocation
    {
        public enum LocationAddressType
        {
            None,
            Address,
            Place
        }

        public Address Address { get; set; } = new Address();
        public LocationAddressType AddressType { get; set; }
        public NameIdentifierPair Remark { get; set; }

        public override string ToString()
        {
            return Address == null ? string.Empty : Address.FormattedDisplayAddress();
        }
    }
}
