/*
 * Venue with an ID, name, contact, location and address.
 */
namespace FenvaDor.Model.Entities
{
    public class Venue
    {
        public Venue()
        {
            // All three nested objects start non-null, so their fields can be set directly.
            Location = new GEOLocation();
            Contact = new Contact();
            Address = new Address();
        }

        public string ID { get; set; }

        public string Name { get; set; }

        public Contact Contact { get; set; }

        public GEOLocation Location { get; set; }

        public string FormattedAddress { get; set; }

        public Address Address { get; set; }

        public override string ToString()
        {
            // Returns the stored FormattedAddress string, not text built from Address, so the two
            // can differ.
            return FormattedAddress;
        }
    }
}
