/*
 * Holds an address's parts and location and builds display text from them. StreetAddress and
 * ListFormatAddressNew are marked JsonIgnore, so they are left out of serialized JSON.
 */
using System.Linq;
using Newtonsoft.Json;

namespace FenvaDor.Model.Entities
{
    public class Address
    {
        public string Unit { get; set; }
        public string Number { get; set; }
        public string StreetName { get; set; }
        public string Locality1 { get; set; }
        public string AdminLevel2 { get; set; }
        public string PostCode { get; set; }
        public string Country { get; set; }
        public string Place { get; set; }
        public string PlaceName { get; set; }
        public string FullTextAddress { get; set; }
        /// <summary>
        /// Starts as an empty location, never null, until it is replaced.
        /// </summary>
        public GEOLocation GEOLocation { get; set; } = new GEOLocation();

        /// <summary>
        /// "Unit/Number Street", or "Number Street", or the street alone.
        /// </summary>
        [JsonIgnore]
        public string StreetAddress
        {
            get
            {
                // Without a number, only the street is returned, even when a unit is set.
                if (string.IsNullOrWhiteSpace(Number))
                {
                    return StreetName;
                }
                // Example: Unit "3", Number "12" and StreetName "King St" give "3/12 King St".
                // Without the unit the result is "12 King St".
                return (string.IsNullOrWhiteSpace(Unit) ? string.Empty : Unit + "/") + Number + " " + StreetName;
            }
        }

        /// <summary>
        /// Same text as FormattedDisplayAddress, exposed as a property for binding.
        /// </summary>
        [JsonIgnore]
        public string ListFormatAddressNew => FormattedDisplayAddress();

        /// <summary>
        /// The full text when the address has one, else its parts joined with commas.
        /// </summary>
        public string FormattedDisplayAddress()
        {
            if (!string.IsNullOrWhiteSpace(FullTextAddress))
            {
                return FullTextAddress;
            }
            // Place is used when it has text; otherwise PlaceName is used.
            var parts = new[] { string.IsNullOrWhiteSpace(Place) ? PlaceName : Place, StreetAddress, Locality1 };
            // Blank parts are dropped. Example: PlaceName "Cafe", street "12 King St" and
            // Locality1 "Newtown" give "Cafe, 12 King St, Newtown". If every part is blank, the
            // result is an empty string.
            return string.Join(", ", parts.Where(p => !string.IsNullOrWhiteSpace(p)));
        }
    }
}
