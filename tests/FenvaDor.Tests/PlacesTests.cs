/*
 * Checks address lookup from coordinates, time zone lookup and nearby venue search against the
 * test backend. The helpers run each call through TestHost.OnMain. AddressAt flattens the address
 * into an eight-entry array, so a single Assert.Equal compares every field. The places provider is
 * chosen by writing it into the seeded home system configuration in the start callback before
 * logging in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenvaDor.Managers;
using FenvaDor.Model.Entities;
using FenvaDor.Utilities;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    /// <summary>Address and time zone from coordinates, and nearby venues.</summary>
    public class PlacesTests
    {
        /// <summary>Logged in, with the given places provider in the home system's configuration.</summary>
        private static void StartLoggedIn(PlacesProvider provider)
        {
            TestHost.StartLoggedIn(() => TestHost.Backend.State.Seed.HomeSystemConfiguration.DefaultHomePlacesProvider = provider);
        }

        private static string[] AddressAt(double latitude, double longitude)
        {
            var address = TestHost.OnMain(() => LocationManager.Instance.GetLocationAddressDetails(latitude, longitude));
            // The order of these fields must match the expected arrays in the tests.
            return new[] { address.Unit, address.Number, address.StreetName, address.Locality1, address.AdminLevel2, address.PostCode, address.Country, address.FullTextAddress };
        }

        private static List<Venue> VenuesNear(double latitude, double longitude, string query, Action<Exception> callback = null)
        {
            return TestHost.OnMain(() => FourSquareInterface.Instance.GetFourSquaresValues(new GEOStatus { Latitude = latitude, Longitude = longitude }, query, callback));
        }

        [Fact]
        public void EitherProviderGivesTheAddressNearThePointAndNoneFarFromEveryPlace()
        {
            var collins = new[] { "5", "18", "Collins Street", "Melbourne", "VIC", "3000", "Australia", "5/18 Collins Street, Melbourne VIC 3000, Australia" };
            // new string[8] holds eight nulls, which is the shape AddressAt returns when no
            // address is found.
            var empty = new string[8];
            foreach (var provider in new[] { PlacesProvider.GOOGLE, PlacesProvider.MELBEMEX })
            {
                StartLoggedIn(provider);
                Assert.Equal(collins, AddressAt(-37.8141, 144.9728));
                // Moving the latitude to -37.2 takes the point away from every known place, so
                // every field is null.
                Assert.Equal(empty, AddressAt(-37.2, 144.9728));
            }

            Device.Instance.DefaultHostURL = TestHost.Closed;
            // Pointed at a closed address, the lookup still returns the empty shape rather than
            // throwing.
            Assert.Equal(empty, AddressAt(-37.8141, 144.9728));
        }

        [Fact]
        public void TheTimeZoneIsTheLocationsAtThisTimeAndNoneOutsideTheKnownZonesOrOffTheGlobe()
        {
            TestHost.Start();
            var now = DateTimeOffset.UtcNow;
            (string, double, double) Expected(string id)
            {
                var zone = TimeZoneInfo.FindSystemTimeZoneById(id);
                // The DST part is the current offset minus the base offset. For example, a zone at
                // +11 in summer with a +10 base gives 3600 seconds, and gives 0 in winter.
                return (id, zone.BaseUtcOffset.TotalSeconds, (zone.GetUtcOffset(now) - zone.BaseUtcOffset).TotalSeconds);
            }
            (string, double, double) ZoneAt(double latitude, double longitude)
            {
                var zone = TestHost.OnMain(() => GoogleSearchInterface.Instance.GetLocalTimeZoneInfo(latitude, longitude));
                return (zone.TimeZoneID, zone.RawOffset, zone.DSTOffset);
            }

            Assert.Equal(Expected("Australia/Melbourne"), ZoneAt(-37.8136, 144.9631));
            Assert.Equal(Expected("Australia/Perth"), ZoneAt(-31.9523, 115.8613));
            Assert.Null(TestHost.OnMain(() => GoogleSearchInterface.Instance.GetLocalTimeZoneInfo(0, 0)));
            // Point 0,0 lies outside the known zones, and latitude 95 is past the 90-degree limit,
            // so both return null.
            Assert.Null(TestHost.OnMain(() => GoogleSearchInterface.Instance.GetLocalTimeZoneInfo(95, 144.9631)));
        }

        [Fact]
        public void VenuesNearbyMatchTheWholeSearchTermAndNoneFarAwayOrWithoutAnAnswer()
        {
            StartLoggedIn(PlacesProvider.GOOGLE);

            // venue-5, a park, has no address lines.
            Assert.Equal(new[] { "venue-1", "venue-2", "venue-3", "venue-5" }, VenuesNear(-37.8136, 144.9631, null).Select(v => v.ID));
            // Only one venue matches the word espresso.
            var espresso = Assert.Single(VenuesNear(-37.8136, 144.9631, "espresso"));
            Assert.Equal(("Laneway Espresso", "12 Degraves Street, Melbourne VIC 3000, Australia"), (espresso.Name, espresso.FormattedAddress));
            Assert.Equal((-37.8166, 144.9657), (espresso.Location.Latitude, espresso.Location.Longitude));
            // Lane & Co finds nothing even though a venue name begins with Lane, because the whole
            // term must match.
            Assert.Empty(VenuesNear(-37.8136, 144.9631, "Lane & Co"));
            // A point far from the seeded venues returns none.
            Assert.Empty(VenuesNear(-38.1499, 144.3617, null));

            var errors = new List<Exception>();
            Device.Instance.FourSquareBaseURL = TestHost.Closed;
            // When the venue host is closed, the error reaches the callback once and the method
            // returns an empty list.
            Assert.Empty(VenuesNear(-37.8136, 144.9631, null, errors.Add));
            Assert.Single(errors);
        }
    }
}
