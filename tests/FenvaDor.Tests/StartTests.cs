using FenvaDor.Model.Entities;
using FenvaDor.Utilities;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    public class StartTests
    {
        /// <summary>Starts the app as the host does, after TestHost.Start pointed it at the stand-in.</summary>
        internal static void StartApp()
        {
            TestHost.OnMain(async () => { TestHost.App.SendStart(); await TestHost.App.Started; return 0; });
        }

        [Fact]
        public void StartUpLoadsFillTheDeviceState()
        {
            TestHost.Start();

            StartApp();

            var device = Device.Instance;
            Assert.Equal(TestHost.Backend.BaseUrl, device.HostResponseData.HomeSystemURL);
            Assert.Equal(TestHost.Backend.BaseUrl, device.HomeSystemURL);
            Assert.Equal(TestHost.Backend.State.Seed.HomeSystem.Boundary.Count, device.HostResponseData.HomeSystemBoundaries.Data.Count);
            Assert.Equal(new[] { "Metro Taxis", "Night Cabs" }, device.HomeSystemConfiguration.Fleets.Data.ConvertAll(f => f.Name));
            Assert.NotNull(device.ConfigResponseData);
            Assert.True(device.ServiceResponseData.IsServiced);
            Assert.False(Utils.HostResponseNeeded);
        }

        [Fact]
        public void FailedOrUnreachableHostRequestLeavesItNeededAndStopsTheLoads()
        {
            TestHost.Start();
            Device.Instance.HomeSystemID = "XX99";
            StartApp();
            Assert.True(Utils.HostResponseNeeded);
            Assert.Null(Device.Instance.HomeSystemConfiguration);

            TestHost.Start();
            Device.Instance.DefaultHostURL = "http://127.0.0.1:9";
            StartApp();
            Assert.True(Utils.HostResponseNeeded);
            Assert.Null(Device.Instance.ServiceResponseData);
        }

        [Fact]
        public void HomeAreaAndRoamingChecksAgreeInsideAndOutsideTheBoundary()
        {
            TestHost.Start();
            StartApp();
            var boundary = Device.Instance.HostResponseData.HomeSystemBoundaries.Data;
            var inside = new GEOLocation(-37.8136, 144.9631);
            var outside = new GEOLocation(-33.8688, 151.2093);

            Assert.True(LocationHelper.Instance.IsLocationWithinHomeArea(inside));
            Assert.False(CheckIfRoaming.IsRoamingLocation(inside, boundary));
            Assert.False(Device.Instance.IsRoamingLocation(inside));

            Assert.False(LocationHelper.Instance.IsLocationWithinHomeArea(outside));
            Assert.True(CheckIfRoaming.IsRoamingLocation(outside, boundary));
            Assert.True(Device.Instance.IsRoamingLocation(outside));
        }
    }
}
