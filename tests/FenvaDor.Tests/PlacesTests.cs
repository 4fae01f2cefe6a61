using System;
using System.Collections.Generic;
using System.Linq;
using FenvaDor.Managers;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    public class PlacesTests
    {
        private const string Closed = "http://127.0.0.1:1";

        /// <summary>A fresh run with the given places provider configured.</summary>
        private static void Start(PlacesProvider provider)
        {
            TestHost.Start();
            Device.Instance.ConfigResponseData = new ConfigurationResponseData { DefaultHomePlacesProvider = provider };
        }

        private static Address AddressAt(double latitude, double longitude)
        {
            return TestHost.OnMain(() => LocationManager.Instance.GetLocationAddressDetails(latitude, longitude));
        }

        private static List<Venue> VenuesNear(double latitude, double longitude, string query, Action<Exception> callback = null)
        {
            return TestHost.OnMain(() => FourSquareInterface.Instance.GetFourSquaresValues(new GEOStatus { Latitude = latitude, Longitude = longitude }, query, callback));
        }

        [Fact]
        public void AddressAndTimeZoneFromCoordinatesWithEitherProvider()
        {
            Start(PlacesProvider.GOOGLE);
            Assert.Equal("2 Swanston Street, Melbourne VIC 3000, Australia", AddressAt(-37.8181, 144.9688).FullTextAddress);

            SessionTests.LogIn();
            Device.Instance.ConfigResponseData.DefaultHomePlacesProvider = PlacesProvider.MELBEMEX;
            Assert.Equal("513 Elizabeth Street, Melbourne VIC 3000, Australia", AddressAt(-37.8078, 144.9570).FullTextAddress);

            var zone = TestHost.OnMain(() => GoogleSearchInterface.Instance.GetLocalTimeZoneInfo(-37.8136, 144.9631));
            Assert.Equal(("Australia/Melbourne", 36000d, 3600d), (zone.TimeZoneID, zone.RawOffset, zone.DSTOffset));
        }

        [Fact]
        public void AddressPartsComeFromEitherProviderAndNoAnswerGivesAnEmptyAddress()
        {
            string[] Parts(Address a) => new[] { a.Unit, a.Number, a.StreetName, a.Locality1, a.AdminLevel2, a.PostCode, a.Country, a.GEOLocation?.ToString() };
            var collins = new[] { "5", "18", "Collins Street", "Melbourne", "VIC", "3000", "Australia", new GEOLocation(-37.8140, 144.9730).ToString() };
            var empty = Parts(new Address());

            Start(PlacesProvider.GOOGLE);
            Assert.Equal(collins, Parts(AddressAt(-37.8141, 144.9728)));
            Device.Instance.GoogleBaseURL = Closed;
            Assert.Equal(empty, Parts(AddressAt(-37.8141, 144.9728)));
            Assert.Null(TestHost.OnMain(() => GoogleSearchInterface.Instance.GetLocalTimeZoneInfo(-37.8136, 144.9631)));

            // The in-house lookup needs a session.
            Device.Instance.ConfigResponseData.DefaultHomePlacesProvider = PlacesProvider.MELBEMEX;
            Assert.Equal(empty, Parts(AddressAt(-37.8141, 144.9728)));
            SessionTests.LogIn();
            Assert.Equal(collins, Parts(AddressAt(-37.8141, 144.9728)));

            Device.Instance.ConfigResponseData.DefaultHomePlacesProvider = PlacesProvider.NONE;
            Assert.Equal(empty, Parts(AddressAt(-37.8141, 144.9728)));
        }

        [Fact]
        public void NearbyVenuesWithAndWithoutAQueryAndNoneFarAway()
        {
            Start(PlacesProvider.GOOGLE);
            SessionTests.LogIn();

            Assert.Equal(new[] { "venue-1", "venue-2", "venue-3" }, VenuesNear(-37.8136, 144.9631, null).Select(v => v.ID));
            var espresso = Assert.Single(VenuesNear(-37.8136, 144.9631, "espresso"));
            Assert.Equal(("Laneway Espresso", "12 Degraves Street, Melbourne VIC 3000, Australia"), (espresso.Name, espresso.FormattedAddress));
            Assert.Empty(VenuesNear(-38.1499, 144.3617, null));
        }

        [Fact]
        public void VenueFieldsRadiusFromSettingsAndFailures()
        {
            Start(PlacesProvider.GOOGLE);
            SessionTests.LogIn();

            var venue = VenuesNear(-37.8136, 144.9631, "noodle").Single();
            var a = venue.Address;
            Assert.Equal(new[] { "Riverside Noodle Bar", "3 Southgate Avenue", "3006", "Southbank", "VIC", "Australia" }, new[] { a.PlaceName, a.StreetName, a.PostCode, a.Locality1, a.AdminLevel2, a.Country });
            Assert.Equal((-37.8203, 144.9660), (venue.Location.Latitude, venue.Location.Longitude));

            // No lookup distance above zero means 150 metres: from Hardware Lane only its own venue is in reach.
            SharedSession.Instance.LoginResponse.RemoteSettings.PlacesLookupDistanceMetres = 0;
            Assert.Equal(new[] { "venue-2" }, VenuesNear(-37.8128, 144.9600, null).Select(v => v.ID));
            Assert.Empty(TestHost.OnMain(() => FourSquareInterface.Instance.GetFourSquaresValues(null, null, null)));

            var errors = new List<Exception>();
            Device.Instance.FourSquareBaseURL = Closed;
            Assert.Empty(VenuesNear(-37.8136, 144.9631, null, errors.Add));
            Assert.Single(errors);
        }

        [Fact]
        public void QueryStringsAreSplitAndDecoded()
        {
            var values = HttpUtility.ParseQueryString("?ll=-37.81%2C144.96&query=noodle+bar&name=caf%C3%A9&radius=150&radius=300&flag&");
            Assert.Equal(new[] { "-37.81,144.96", "noodle bar", "café", "" }, new[] { values["ll"], values["query"], values["name"], values["flag"] });
            Assert.Equal(new[] { "150", "300" }, values.GetValues("radius"));
            Assert.Equal(5, values.Count);

            Assert.Equal("?a", HttpUtility.ParseQueryString("??a=1").AllKeys.Single());
            Assert.Empty(HttpUtility.ParseQueryString(""));
            Assert.Throws<ArgumentNullException>(() => HttpUtility.ParseQueryString(null));
        }
    }
}
