using System.Linq;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    /// <summary>Operator contacts and app rating.</summary>
    public class AppRequestServiceTests
    {
        [Fact]
        public void TheStartLoadsTheOperatorContactsAndTheAppIsRated()
        {
            TestHost.StartLoggedIn();

            Assert.Equal(new[] { "Metro Taxis", "Night Cabs" }, Device.Instance.ServiceProvidersContactDetails.ServiceProviders.Data.Select(p => p.ServiceProvider));
            // The rating is sent on the main thread and must land once in the global system's
            // store, under the logged-in customer C1001.
            Assert.True(TestHost.OnMain(() => App.AppRequestService.AddAppRating(Device.Instance.LastKnownLocation, 4, "Quick pickups", null)).Header.Success);
            var rating = TestHost.Backend.State.Global.AppRatings.Single();
            Assert.Equal(("C1001", 4, "Quick pickups"), (rating.CustomerID, rating.Rating, rating.Comments));
        }
    }
}
