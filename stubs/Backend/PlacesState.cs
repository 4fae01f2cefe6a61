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

    /// <summary>A time zone (its IANA id) and the area where it holds, a closed ring.</summary>
    public class SeedTimeZone
    {
        public string TimeZoneID { get; set; }
        public List<GEOLocation> Area { get; set; }
    }

    public partial class Seed
    {
        public List<SeedPlace> Places { get; set; } = new List<SeedPlace>();
        public List<SeedVenue> Venues { get; set; } = new List<SeedVenue>();
        /// <summary>How far from a point a seeded place may be to be its address.</summary>
        public double PlaceSearchRadiusMetres { get; set; }
        public List<SeedTimeZone> TimeZones { get; set; } = new List<SeedTimeZone>();
    }

    public partial class BackendState
    {
        /// <summary>The nearest seeded place within the search radius; null when none is.</summary>
        public SeedPlace NearestPlace(double latitude, double longitude)
        {
            var point = new GEOLocation(latitude, longitude);
            return Seed.Places.Where(p => Geo.DistanceMetres(point, p.Address.GEOLocation) <= Seed.PlaceSearchRadiusMetres)
                .OrderBy(p => Geo.DistanceMetres(point, p.Address.GEOLocation)).FirstOrDefault();
        }
    }
}
