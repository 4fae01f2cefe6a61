/*
 * Checks start-up through TestHost.Start, which takes an optional callback that changes the seeded
 * backend or the device. It then verifies the host response, both system configurations, the
 * service check and the home screen's default fleet and car type. A failed or unreachable host
 * request leaves Utils.HostResponseNeeded true, and the later loads do not happen. The roaming
 * test places the device in the roaming city and checks the home-area and roaming helpers against
 * both cities.
 */
using FenvaDor.Model.Entities;
using FenvaDor.Utilities;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    /// <summary>Start-up, and the home area and roaming.</summary>
    public class StartTests
    {
        [Fact]
        public void StartLoadsTheHostTheConfigurationsAndTheServiceCheckAndLeavesTheDefaultFleetAndCarType()
        {
            // CrashReports returns what was reported during start-up, and an empty string means
            // nothing was reported.
            var reports = TestHost.CrashReports(() => TestHost.Start());

            Assert.Equal("", reports);
            var device = Device.Instance;
            Assert.False(Utils.HostResponseNeeded);
            // The home system URL is the backend's base address with /home appended.
            Assert.Equal(TestHost.Backend.BaseUrl + "/home", device.HomeSystemURL);
            Assert.Equal(new[] { "Metro Taxis", "Night Cabs" }, device.HomeSystemConfiguration.Fleets.Data.ConvertAll(f => f.Name));
            Assert.Equal(new[] { "Bay Cabs", "Coast Cabs" }, device.RemoteSystemConfiguration.Fleets.Data.ConvertAll(f => f.Name));
            Assert.NotEmpty(device.ConfigResponseData.BookingFeatures);
            Assert.True(device.ServiceResponseData.IsServiced);
            Assert.False(device.IsRoaming);
            Assert.Equal("PG1", device.DefaultPaymentGateway.Identifier);
            Assert.Equal(("Metro Taxis", "Sedan"), (TestHost.HomeScreen.SelectedFleet.Name, TestHost.HomeScreen.SelectedCarType.Name));
        }

        [Fact]
        public void FailedOrUnreachableHostRequestLeavesItNeededAndStopsTheLoads()
        {
            // With the seeded home system id changed, the host response stays needed and no home
            // configuration is loaded.
            TestHost.Start(() => TestHost.Backend.State.Seed.HomeSystem.SystemID = "XX99");
            Assert.True(Utils.HostResponseNeeded);
            Assert.Null(Device.Instance.HomeSystemConfiguration);

            // With the host unreachable, even the service check is never loaded.
            TestHost.Start(() => Device.Instance.DefaultHostURL = TestHost.Closed);
            Assert.True(Utils.HostResponseNeeded);
            Assert.Null(Device.Instance.ServiceResponseData);
        }

        [Fact]
        public void ADeviceInTheRoamingCityIsServicedByTheGlobalSystemWithItsFleets()
        {
            TestHost.Start(() => Device.Instance.LastKnownLocation = TestHost.Sydney);

            var device = Device.Instance;
            Assert.True(device.ServiceResponseData.IsServiced);
            Assert.True(device.IsRoaming);
            // The roaming URL given by the service check is the backend's base address itself, not
            // its /home path.
            Assert.Equal(TestHost.Backend.BaseUrl, device.ServiceResponseData.RoamingURL);
            Assert.Equal("Bay Cabs", TestHost.HomeScreen.SelectedFleet.Name);

            var home = new GEOLocation(TestHost.Melbourne.Latitude, TestHost.Melbourne.Longitude);
            var sydney = new GEOLocation(TestHost.Sydney.Latitude, TestHost.Sydney.Longitude);
            Assert.True(LocationHelper.Instance.IsLocationWithinHomeArea(home));
            Assert.False(LocationHelper.Instance.IsLocationWithinHomeArea(sydney));
            // CheckIfRoaming tests the point against the home system boundaries directly, and
            // Device.IsRoamingLocation agrees for both cities.
            Assert.True(CheckIfRoaming.IsRoamingLocation(sydney, device.HostResponseData.HomeSystemBoundaries.Data));
            Assert.False(device.IsRoamingLocation(home));
            Assert.True(device.IsRoamingLocation(sydney));
        }
    }
}
