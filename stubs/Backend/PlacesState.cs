// Part of the backend stand-in (see Program.cs): the seeded places and venues that the
// reverse-geocoding, in-house address and venue-search routes answer from.

using FenvaDor.Model.Entities;

namespace Backend
{
    public class SeedPlace
    {
        public string PlaceID { get; set; }
        /// <summary>Its FullTextAddress is the formatted address; its GEOLocation is where it is.</summary>
        public Address Address { get; set; }
    }

    public class SeedVenue
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public Address Address { get; set; }
    }

    public partial class Seed
    {
        public List<SeedPlace> Places { get; set; } = new List<SeedPlace>();
        public List<SeedVenue> Venues { get; set; } = new List<SeedVenue>();
    }

    public partial class BackendState
    {
        public SeedPlace NearestPlace(double latitude, double longitude)
        {
            return Seed.Places.OrderBy(p => Geo.DistanceMetres(new GEOLocation(latitude, longitude), p.Address.GEOLocation)).FirstOrDefault();
        }
    }
}
