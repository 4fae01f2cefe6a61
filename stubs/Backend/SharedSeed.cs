// Part of the backend stand-in (see Program.cs): the seeded home system, fleets and their
// settings, which several areas of the stand-in serve.

using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;

namespace Backend
{
    public class HomeSystem
    {
        public string SystemID { get; set; }
        public string City { get; set; }
        /// <summary>The home system's boundary, a closed ring (last point equals the first).</summary>
        public List<GEOLocation> Boundary { get; set; }
        /// <summary>Where the system takes bookings, a closed ring.</summary>
        public List<GEOLocation> ServiceArea { get; set; }
    }

    public class Tariff
    {
        public string FleetID { get; set; }
        public string CarTypeID { get; set; }
        public decimal Flagfall { get; set; }
        public decimal PerKm { get; set; }
        public decimal TollsPerKm { get; set; }
        public string CurrencySymbol { get; set; }
    }

    public partial class Seed
    {
        public HomeSystem HomeSystem { get; set; }
        public AppSettingsHost HostSettings { get; set; }
        public List<FleetDetails> Fleets { get; set; }
        public List<FleetServiceSettings> FleetSettings { get; set; }
        public List<Tariff> Tariffs { get; set; }
        public ServiceSettingsData ServiceSettings { get; set; }
        public List<TipInfo> Tips { get; set; }
        public List<PaymentGatewaySettings> PaymentGateways { get; set; }
    }
}
