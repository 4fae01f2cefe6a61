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
    }
}
