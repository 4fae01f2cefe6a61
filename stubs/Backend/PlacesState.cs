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
            return Seed.Places.OrderBy(p => Metres(latitude, longitude, p.Address.GEOLocation)).FirstOrDefault();
        }

        /// <summary>Great-circle distance in metres.</summary>
        public static double Metres(double latitude, double longitude, GEOLocation to)
        {
            double Rad(double degrees) => degrees * Math.PI / 180;
            var a = Math.Pow(Math.Sin(Rad(to.Latitude - latitude) / 2), 2)
                    + Math.Cos(Rad(latitude)) * Math.Cos(Rad(to.Latitude)) * Math.Pow(Math.Sin(Rad(to.Longitude - longitude) / 2), 2);
            return 2 * 6371008.8 * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }
    }
}
