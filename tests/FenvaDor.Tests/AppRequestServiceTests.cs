using System.Linq;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    public class AppRequestServiceTests
    {
        [Fact]
        public void OperatorContactsAreReadAndTheAppRated()
        {
            TestHost.Start();
            SessionTests.LogIn();
            var here = Device.Instance.LastKnownLocation;

            var contacts = TestHost.OnMain(() => App.AppRequestService.GetOperatorContactDetails(here, null, null, Device.Instance.HomeSystemURL)).Data.ServiceProviders;
            Assert.Equal(new[] { "Metro Taxis", "Night Cabs" }, contacts.Data.Select(p => p.ServiceProvider));
            var again = TestHost.OnMain(() => App.AppRequestService.GetOperatorContactDetails(here, contacts.DataStamp, null)).Data.ServiceProviders;
            Assert.Equal(DataStampedResponse<System.Collections.Generic.List<ServiceProviderDetails>>.InSyncCode.Yes, again.InSync);
            Assert.Null(again.Data);

            Assert.True(TestHost.OnMain(() => App.AppRequestService.AddAppRating(here, 4, "Quick pickups", null)).Header.Success);
            Assert.Equal("A rating is from 1 to 5.", TestHost.OnMain(() => App.AppRequestService.AddAppRating(here, 9, "", null)).Header.ErrorText);
            var rating = TestHost.Backend.State.AppRatings.Single();
            Assert.Equal(("C1001", 4, "Quick pickups"), (rating.CustomerID, rating.Rating, rating.Comments));
        }

        [Fact]
        public void HostAndHomeSystemConfigurationAreServedBeforeLogin()
        {
            TestHost.Start();
            var here = Device.Instance.LastKnownLocation;

            var host = TestHost.OnMain(() => App.AppRequestService.SendHostRequest(here, null)).Data;
            Assert.Equal(TestHost.Backend.BaseUrl, host.HomeSystemURL);
            var ring = host.HomeSystemBoundaries.Data;
            Assert.Equal((ring.First().Latitude, ring.First().Longitude), (ring.Last().Latitude, ring.Last().Longitude));

            var configuration = TestHost.OnMain(() => App.AppRequestService.GetSystemHostConfiguration(here, null)).Data;
            Assert.Equal(new[] { "10", "20" }, configuration.Fleets.Data.Select(f => f.Identifier));
            Assert.True(configuration.HostSettings.PromotionCodesEnabled);
            Assert.Null(TestHost.OnMain(() => App.AppRequestService.GetSystemHostConfiguration(here, configuration.Fleets.DataStamp)).Data.Fleets.Data);

            var home = TestHost.OnMain(() => App.AppRequestService.GetHomeSystemConfiguration(here)).Data;
            Assert.Equal(("Taxi Number", true, PlacesProvider.GOOGLE), (home.CarLabel, home.RoamingEnabled, home.DefaultHomePlacesProvider));
            Assert.Contains(home.BookingFeatures, f => f.BookingFeatureType == BookingFeatureType.Tips);

            Device.Instance.HomeSystemID = "XX99";
            Assert.Equal("Home system XX99 is not known.", TestHost.OnMain(() => App.AppRequestService.SendHostRequest(here, null)).Header.ErrorText);
        }

        [Fact]
        public void UpdatedTermsAreAccepted()
        {
            TestHost.Start();
            SessionTests.LogIn();
            var alice = TestHost.Backend.State.CustomerByEmail("alice@example.com").Customer;
            alice.TAndCAccepted = false;

            Assert.True(TestHost.OnMain(() => App.AppRequestService.AcceptUpdatedTAndCs(Device.Instance.LastKnownLocation, null)).Header.Success);
            Assert.True(alice.TAndCAccepted);
        }
    }
}
