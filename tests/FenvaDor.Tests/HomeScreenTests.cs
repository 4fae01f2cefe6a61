/*
 * Checks the home screen view model's log-in driven loads and later calls against
 * TestHost.Backend. It covers default fleet and car type, log-off, terms acceptance, history,
 * driver photo, nearby vehicle times, service area checks, remarks and the car label. Most tests
 * change the backend seed inside the StartLoggedIn callback, so the change is in place before the
 * log-in reads it. Each then runs one view model call through TestHost.OnMain and waits for the
 * resulting message or property. BookingUpdateTests.Book supplies a real booking where a test
 * needs one.
 */
using System;
using System.Linq;
using FenvaDor.Managers;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    /// <summary>The home screen, each test from the start.</summary>
    public class HomeScreenTests
    {
        /// <summary>
        /// These are the same coordinates as the pickup that BookingUpdateTests.Book uses.
        /// </summary>
        private static readonly GEOLocation City = new GEOLocation(-37.8136, 144.9631);
        /// <summary>Between the home and the roaming city, outside both service areas.</summary>
        private static readonly GEOStatus Canberra = new GEOStatus { Latitude = -35.2809, Longitude = 149.13 };

        private static void SetDefaults(string fleet, string carType)
        {
            // Changes customer C1001's booking defaults in the seed; callers run it inside
            // StartLoggedIn so the log-in loads the changed values.
            var defaults = TestHost.Backend.State.Seed.CustomerData["C1001"].BookingDefaults;
            defaults.FleetID = fleet;
            defaults.CarTypeID = carType;
        }

        [Fact]
        public void TheCustomersDefaultFleetAndCarTypeComeFromTheirBookingDefaults()
        {
            var viewModel = TestHost.StartLoggedIn(() => SetDefaults("20", "3"));

            TestHost.OnMain(() => viewModel.SetDefaultFleetAndCarType());

            // Fleet 20 and car type 3 resolve to Night Cabs and Maxi, both in the Device defaults
            // and in the view model's selection.
            Assert.Equal(("Night Cabs", "Maxi"), (Device.Instance.DefaultHomeFleet.Name, Device.Instance.DefualtHomeCarType.Name));
            Assert.Equal(("Night Cabs", "Maxi"), (viewModel.SelectedFleet.Name, viewModel.SelectedCarType.Name));

            // A default fleet the configuration doesn't list gives no default: the first fleet is used.
            viewModel = TestHost.StartLoggedIn(() => SetDefaults("99", "1"));
            TestHost.OnMain(() => viewModel.SetDefaultFleetAndCarType());
            // No fleet 99 is configured, so the default fleet is null and the selection falls back
            // to Metro Taxis.
            Assert.Null(Device.Instance.DefaultHomeFleet);
            Assert.Equal("Metro Taxis", viewModel.SelectedFleet.Name);
        }

        [Fact]
        public void LogOffEndsTheSessionOnTheStandInAndClearsTheCachedLogin()
        {
            var viewModel = TestHost.StartLoggedIn();
            var loggedOff = TestHost.Listen<string>("LogOffSuccess");
            // The session token is captured before log-off so that its removal from the backend
            // can be checked.
            var token = SharedSession.Instance.LoginSessionToken;

            Assert.True(TestHost.OnMain(() => viewModel.LogOff()));

            Assert.DoesNotContain(token, TestHost.Backend.State.Sessions.Keys);
            Assert.Null(SharedSession.Instance.LoginResponse);
            Assert.Null(Device.Instance.LoginResponse);
            // The UserAuth entry is removed from isolated storage as well as from memory.
            Assert.Null(IsolatedStorageManager<Authentication>.RetrieveFromIsolatedStorage("UserAuth"));
            Assert.Single(loggedOff);
            // There is exactly one LogOffSuccess message, and the layout switches to the log-in
            // one.
            Assert.True(!viewModel.IsLoggedIn && viewModel.ShowLoginLayout);

            // The next log-in is handled again: its loads run and the logged-in layout is back.
            Assert.True(TestHost.LogIn().Header.Success);
            Assert.True(viewModel.IsLoggedIn && viewModel.ShowLoggedInContainer);
        }

        [Fact]
        public void AcceptTAndCsRecordsTheAcceptanceOnTheStandIn()
        {
            var viewModel = TestHost.StartLoggedIn();
            var alice = TestHost.Backend.State.Seed.Customers.Single(c => c.Customer.CustomerID == "C1001").Customer;
            // The flag is cleared after log-in, so only the command can set it back.
            alice.TAndCAccepted = false;
            var closed = TestHost.Listen<string>("CloseGenericProcerssingMessage");

            TestHost.OnMain(() => viewModel.AcceptTAndCsCommand.Execute(null));

            // CloseGenericProcerssingMessage is awaited as the sign that the command's call has
            // ended.
            TestHost.WaitFor(() => closed.Count > 0);
            Assert.True(alice.TAndCAccepted);
        }

        [Fact]
        public void PopulateHistoryDataCachesTheHistorySavesRecentPlacesAndShowsTheCampaign()
        {
            var viewModel = TestHost.StartLoggedIn();
            var booking = BookingUpdateTests.Book(viewModel);

            // History is populated after Book, so the booking made here is the single history
            // entry expected.
            TestHost.OnMain(() => viewModel.PopulateHistoryData(Device.Instance.LoginResponse));

            TestHost.WaitFor(() => viewModel.PromotionAdText != null);
            Assert.Equal(booking.Identifier.Identifier, BookingManager.Instance.GetBookingListFromMemory().Single().Identifier.Identifier);
            Assert.Equal(booking.Identifier.Identifier, BookingManager.Instance.GetBookingListFromLocalStorage().Single().Identifier.Identifier);
            // The recent pickup and drop-off places come from the addresses that Book used.
            Assert.Equal("1 Main St", RecentLocationsManager.Instance.GetPickUpLocationsFromLocalStorage().Single().Address.FullTextAddress);
            Assert.Equal("2 South Rd", RecentLocationsManager.Instance.GetDropOffLocationsFromLocalStorage().Single().Address.FullTextAddress);
            Assert.Equal("Ride for less 10% off your next ride with RIDE10", viewModel.PromotionAdText);
            // The campaign text is shown with its layout turned on.
            Assert.True(viewModel.ShowPromotionAdLayout);
        }

        [Fact]
        public void DriverPhotoIsFetchedOnceADriverWithAPhotoIsAssigned()
        {
            var viewModel = TestHost.StartLoggedIn();
            BookingUpdateTests.Book(viewModel);
            // With no driver assigned yet, the photo command can't run.
            Assert.False(viewModel.GetDriverPhotoCommand.CanExecute(null));

            TestHost.MoveOn(viewModel.CurrentBooking, DispatchStatus.Accepted);
            var status = TestHost.OnMain(() => BookingManager.Instance.GetSingleBookingStatus(viewModel.CurrentBooking.Identifier.Identifier)).Data;
            // The status fetched after MoveOn is applied as a poll would apply it, which assigns
            // the driver and enables the command.
            TestHost.OnMain(async () => { await ViewModelHelpers.Instance.ProcessBookingStatusUpdate(new BookingAndStatus { SelectedBooking = viewModel.CurrentBooking, Status = status }); return 0; });
            Assert.True(viewModel.GetDriverPhotoCommand.CanExecute(null));

            TestHost.OnMain(() => viewModel.GetDriverPhotoCommand.Execute(null));

            TestHost.WaitFor(() => viewModel.DriverBytes != null);
            // The bytes shown are the base64 decoding of the seed photo for driver D501.
            Assert.Equal(Convert.FromBase64String(TestHost.Backend.State.Seed.DriverPhotos["D501"]), viewModel.DriverBytes);
        }

        [Fact]
        public void ChoosingACarTypeAndTheNoRefreshCheckShowTheNearestVehiclesMinutes()
        {
            var viewModel = TestHost.StartLoggedIn();
            var answers = TestHost.Listen<AppResponse<GetNearbyVehiclesResponseData>>("NewVehiclesStatusInfoAvailable");

            // The only fleet 10 wagon is about 2 km east of the centre: 4 minutes at 30 km/h.
            TestHost.OnMain(() => viewModel.SelectedCarType = viewModel.SelectedFleet.CarTypes.Single(c => c.Name == "Wagon"));
            TestHost.WaitFor(() => answers.Count == 1);
            Assert.Equal(4, viewModel.VehicleDistanceInMinutes);
            Assert.Equal("V103", answers[0].Data.Vehicles.Single().Identifier);

            // From a pickup 2 km north of the centre the nearest sedan is 1 km away: 2 minutes.
            var pickup = new BookingLocation();
            pickup.Address.GEOLocation = new GEOLocation(-37.7956, 144.9631);
            // The car type changes before the pickup moves, and the second answer is awaited
            // first, so the third answer comes from the no-refresh check at the new pickup.
            TestHost.OnMain(() => viewModel.SelectedCarType = viewModel.SelectedFleet.CarTypes.Single(c => c.Name == "Sedan"));
            TestHost.WaitFor(() => answers.Count == 2);
            TestHost.OnMain(() => viewModel.PickupAddress = pickup);
            TestHost.OnMain(() => viewModel.GetNoRefreshVehicleStatus());
            TestHost.WaitFor(() => answers.Count == 3);
            Assert.Equal(2, viewModel.VehicleDistanceInMinutes);
        }

        [Fact]
        public void NoVehicleOfTheCarTypeShowsTheRemoteDefaultArrivalTime()
        {
            var viewModel = TestHost.StartLoggedIn();
            var answers = TestHost.Listen<AppResponse<GetNearbyVehiclesResponseData>>("NewVehiclesStatusInfoAvailable");

            TestHost.OnMain(() => viewModel.SelectedCarType = viewModel.SelectedFleet.CarTypes.Single(c => c.Name == "Maxi"));

            // The log-in's own check for the default car type may answer first.
            TestHost.WaitFor(() => answers.Any(a => a.Data.Vehicles.Count == 0));
            TestHost.Drain();
            // Twelve minutes is the arrival time shown when no Maxi is nearby.
            Assert.Equal(12, viewModel.VehicleDistanceInMinutes);
        }

        [Fact]
        public void ServiceCheckOutsideTheAreaShowsTheNonServicedLayoutAndInsideTheNormalOne()
        {
            var viewModel = TestHost.StartLoggedIn();
            var inside = new GEOStatus { Latitude = City.Latitude, Longitude = City.Longitude };

            TestHost.ChooseMapLocation(Canberra);
            // Outside both areas, the non-serviced layout replaces the logged-in container.
            Assert.True(viewModel.ShowNonServiceAreaLayout);
            Assert.False(viewModel.ShowLoggedInContainer);

            TestHost.ChooseMapLocation(inside);
            Assert.False(viewModel.ShowNonServiceAreaLayout);
            Assert.True(viewModel.ShowLoggedInContainer);
            // Back inside the home area, the device is not roaming.
            Assert.False(Device.Instance.IsRoaming);

            // The roaming city is served by the global system.
            TestHost.ChooseMapLocation(TestHost.Sydney);
            Assert.False(viewModel.ShowNonServiceAreaLayout);
            Assert.True(Device.Instance.IsRoaming);
            // The service data now lists only the roaming system's fleets, 30 and 40.
            Assert.Equal(new[] { "30", "40" }, Device.Instance.ServiceResponseData.FleetSettings.Data.Select(f => f.Identifier));
        }

        [Fact]
        public void LoadRemarksFillsTheRemarksFromTheStandIn()
        {
            var viewModel = TestHost.StartLoggedIn();
            // The remark is added to the seed after log-in, so only LoadRemarks can bring it in;
            // it follows the two seeded pickup remarks.
            TestHost.Backend.State.Seed.Remarks.Pickup.Add(new Model.Common.NameIdentifierPair { Identifier = "R5", Name = "Ring on arrival" });

            TestHost.OnMain(async () => { await viewModel.LoadRemarks(Device.Instance.LastKnownLocation); return 0; });

            Assert.Equal(new[] { "Waiting at the front door", "Wheelchair user", "Ring on arrival" }, Device.Instance.RemarksResponseData.Remarks.Data.Pickup.Select(r => r.Name));
            // The single destination remark is R3.
            Assert.Equal("R3", Device.Instance.RemarksResponseData.Remarks.Data.Destination.Single().Identifier);
        }

        [Fact]
        public void CarLabelIsTheConfiguredOneElseRegistrationNumber()
        {
            TestHost.Start();
            // Start without a log-in is enough to read the car label.
            Assert.Equal("Taxi Number", TestHost.HomeScreen.CarLabel);
            // A whitespace-only label counts as unset, so the Registration Number fallback is
            // used.
            TestHost.Start(() => TestHost.Backend.State.Seed.HomeSystemConfiguration.CarLabel = " ");
            Assert.Equal("Registration Number", TestHost.HomeScreen.CarLabel);
        }
    }
}
