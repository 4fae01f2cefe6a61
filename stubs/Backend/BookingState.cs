// Part of the backend stand-in (see Program.cs): the bookings, vehicles, remarks and registered
// cards it holds, and the geometry its booking answers use.

using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Text;

namespace Backend
{
    /// <summary>A seeded vehicle (its System is its fleet) and the driver in it.</summary>
    public class SeedVehicle
    {
        public VehicleDetails Vehicle { get; set; }
        public Driver Driver { get; set; }
    }

    public class SeedCard
    {
        public string CustomerID { get; set; }
        public CreditCardSchedule Card { get; set; }
        /// <summary>The card's type, masked number and expiry as the app sent them, encrypted under their KeyVersion.</summary>
        public CreditCardDetails Details { get; set; }
    }

    /// <summary>A booking the stand-in holds, with its customer, vehicle and rating.</summary>
    public class StoredBooking
    {
        public string CustomerID { get; set; }
        public Booking Booking { get; set; }
        public SeedVehicle Vehicle { get; set; }
        public int? Rating { get; set; }
        public string RatingComments { get; set; }
    }

    public partial class Seed
    {
        public RemarksData Remarks { get; set; }
        public List<SeedVehicle> Vehicles { get; set; }
        public List<SeedCard> Cards { get; set; }
        /// <summary>How far from a pickup a vehicle counts as nearby.</summary>
        public double NearbyVehicleRadiusMetres { get; set; }
        /// <summary>The speed that turns a vehicle's distance into its arrival time.</summary>
        public double VehicleSpeedKmh { get; set; }
    }

    public partial class BackendState
    {
        private List<SeedCard> _cards;
        private int _lastBookingNumber;

        public List<StoredBooking> Bookings { get; } = new List<StoredBooking>();

        /// <summary>The registered cards, starting from the seeded ones.</summary>
        public List<SeedCard> Cards
        {
            get { return _cards ?? (_cards = Seed.Cards.ToList()); }
        }

        public StoredBooking AddBooking(string customerID, Booking booking)
        {
            _lastBookingNumber++;
            booking.Identifier = new BookingIdentifier { Identifier = (this == Home ? "B" : "G") + _lastBookingNumber, UserBookingReference = (100000 + _lastBookingNumber).ToString() };
            booking.CreatedDateUTC = DateTime.UtcNow;
            var stored = new StoredBooking { CustomerID = customerID, Booking = booking };
            SetStatus(stored, DispatchStatus.Pending);
            Bookings.Add(stored);
            return stored;
        }

        public StoredBooking FindBooking(string customerID, string identifier)
        {
            return Bookings.FirstOrDefault(b => b.CustomerID == customerID && b.Booking.Identifier.Identifier == identifier);
        }

        /// <summary>
        /// Moves a booking on; once accepted it gets the nearest seeded vehicle of its fleet (and
        /// car type, where one fits) and that vehicle's driver.
        /// </summary>
        public void SetStatus(StoredBooking stored, DispatchStatus status)
        {
            var booking = stored.Booking;
            booking.Status = status;
            booking.StatusText = StatusText(status);
            if (status == DispatchStatus.Accepted && stored.Vehicle == null)
            {
                var pickup = booking.Pickup?.Address?.GEOLocation ?? new GEOLocation();
                var fleetVehicles = Seed.Vehicles.Where(v => v.Vehicle.System.Identifier == booking.Fleet?.Identifier).ToList();
                var fitting = fleetVehicles.Where(v => v.Vehicle.CarType.Identifier == booking.CarType?.Identifier).ToList();
                stored.Vehicle = (fitting.Any() ? fitting : fleetVehicles).OrderBy(v => Geo.DistanceMetres(pickup, v.Vehicle.GEOLocation)).FirstOrDefault();
                if (stored.Vehicle != null)
                {
                    booking.Driver = stored.Vehicle.Driver;
                    booking.VehicleRegistration = stored.Vehicle.Vehicle.Registration;
                    booking.TaxiCompanyName = stored.Vehicle.Vehicle.System.Name;
                }
            }
        }

        public BookingStatus StatusOf(StoredBooking stored)
        {
            return new BookingStatus
            {
                Identifier = stored.Booking.Identifier,
                Status = stored.Booking.Status,
                StatusText = stored.Booking.StatusText,
                Driver = stored.Vehicle?.Driver,
                Vehicle = stored.Vehicle?.Vehicle
            };
        }

        private static string StatusText(DispatchStatus status)
        {
            switch (status)
            {
                case DispatchStatus.Pending: return "Waiting for a taxi";
                case DispatchStatus.Accepted: return "A taxi is on its way";
                case DispatchStatus.PickedUp: return "On board";
                case DispatchStatus.Completed: return "Trip completed";
                case DispatchStatus.Cancelled: return "Cancelled";
                default: return status.ToString();
            }
        }

        /// <summary>
        /// A data-stamped part: its stamp is a hash of its content, and the content is left out
        /// when the client already holds that stamp. The stamp is taken from stampSource where the
        /// content itself changes on each answer (encrypted parts).
        /// </summary>
        public static DataStampedResponse<T> Stamped<T>(T data, string clientStamp, object stampSource = null)
        {
            var json = JsonConvert.SerializeObject(stampSource ?? data);
            var stamp = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(json))).Substring(0, 16);
            var inSync = stamp == clientStamp;
            return new DataStampedResponse<T>
            {
                DataStamp = stamp,
                InSync = inSync ? DataStampedResponse<T>.InSyncCode.Yes : DataStampedResponse<T>.InSyncCode.No,
                Data = inSync ? default(T) : data
            };
        }
    }

    /// <summary>The stand-in's own geometry, independent of the app's.</summary>
    public static class Geo
    {
        private const double EarthRadiusMetres = 6371008.8;

        public static double DistanceMetres(GEOLocation from, GEOLocation to)
        {
            var lat1 = from.Latitude * Math.PI / 180;
            var lat2 = to.Latitude * Math.PI / 180;
            var dLat = lat2 - lat1;
            var dLng = (to.Longitude - from.Longitude) * Math.PI / 180;
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            return 2 * EarthRadiusMetres * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }

        /// <summary>Ray casting over a closed ring (last point equals the first).</summary>
        public static bool IsInRing(GEOLocation point, List<GEOLocation> ring)
        {
            var inside = false;
            for (int i = 0, j = ring.Count - 2; i < ring.Count - 1; j = i++)
            {
                if ((ring[i].Latitude > point.Latitude) != (ring[j].Latitude > point.Latitude)
                    && point.Longitude < (ring[j].Longitude - ring[i].Longitude) * (point.Latitude - ring[i].Latitude) / (ring[j].Latitude - ring[i].Latitude) + ring[i].Longitude)
                {
                    inside = !inside;
                }
            }
            return inside;
        }
    }
}
