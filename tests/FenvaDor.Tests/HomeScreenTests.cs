using System;
using System.IO;
using System.Linq;
using System.Threading;
using FenvaDor.Managers;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using FenvaDor.ViewModels;
using Xamarin.Forms;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    /// <summary>The home screen's jobs J01, J05, J07, J13, J15, J16, J17, J19 and J34, each from the start.</summary>
    public class HomeScreenTests
    {
        private static readonly GEOLocation City = new GEOLocation(-37.8136, 144.9631);

        /// <summary>Starts the app as the host does, after any change to the stand-in's data.</summary>
        private static HomeScreenViewModel Start(Action changeStandIn = null)
        {
            TestHost.Start();
            changeStandIn?.Invoke();
            StartTests.StartApp();
            return (HomeScreenViewModel)TestHost.App.MainPage.BindingContext;
        }

        /// <summary>Starts the app, logs alice in as the login page does and waits for the loads after it.</summary>
        internal static HomeScreenViewModel StartAndLogIn(Action changeStandIn = null)
        {
            var viewModel = Start(changeStandIn);
            var loaded = TestHost.Listen<string>("CheckForCurrentBookings");
            var login = SessionTests.LogIn();
            TestHost.OnMain(() => MessagingCenter.Send<LoginResponseData>(login.Data, "LoginSuccess"));
            Assert.True(SpinWait.SpinUntil(() => loaded.Count > 0, 10000));
            TestHost.Drain();
            return viewModel;
        }

        private static void WaitFor(Func<bool> condition)
        {
            Assert.True(SpinWait.SpinUntil(condition, 10000));
            TestHost.Drain();
        }

        /// <summary>A fleet 10 sedan booking from the city centre to a point about 10 km south, created on the stand-in.</summary>
        private static Booking CreateBooking(HomeScreenViewModel viewModel)
        {
            var booking = new Booking();
            booking.Pickup.Address.GEOLocation = City;
            booking.Pickup.Address.FullTextAddress = "1 Swanston Street, Melbourne";
            booking.Destination = new BookingLocation();
            booking.Destination.Address.GEOLocation = new GEOLocation(-37.9036, 144.9631);
            booking.Destination.Address.FullTextAddress = "5 Bay Street, Brighton";
            booking.Fleet.Identifier = "10";
            booking.CarType.Identifier = "1";
            return TestHost.OnMain(() => viewModel.CreateBooking(booking, BookingDateType.UTC)).Data.Booking;
        }

        private static string CapturingStderr(Action action)
        {
            var stderr = new StringWriter();
            var previous = Console.Error;
            Console.SetError(stderr);
            try
            {
                action();
                TestHost.Drain();
            }
            finally
            {
                Console.SetError(previous);
            }
            return stderr.ToString();
        }

        [Fact]
        public void StartLeavesTheHomeScreenWithTheDefaultFleetAndCarTypeAndNoCrash()
        {
            HomeScreenViewModel viewModel = null;
            var stderr = CapturingStderr(() => viewModel = Start());

            Assert.Equal("", stderr);
            Assert.Equal("Metro Taxis", viewModel.SelectedFleet.Name);
            Assert.Equal("Sedan", viewModel.SelectedCarType.Name);
            Assert.Same(viewModel.SelectedFleet, Device.Instance.FleetDetails);
        }

        [Fact]
        public void TheCustomersDefaultFleetAndCarTypeComeFromTheirBookingDefaults()
        {
            var viewModel = StartAndLogIn(() =>
            {
                var defaults = TestHost.Backend.State.Seed.CustomerData["C1001"].BookingDefaults;
                defaults.FleetID = "20";
                defaults.CarTypeID = "3";
            });

            TestHost.OnMain(() => viewModel.SetDefaultFleetAndCarType());

            Assert.Equal("Night Cabs", Device.Instance.DefaultHomeFleet.Name);
            Assert.Equal("Maxi", Device.Instance.DefualtHomeCarType.Name);
            Assert.Equal("Night Cabs", viewModel.SelectedFleet.Name);
            Assert.Equal("Maxi", viewModel.SelectedCarType.Name);

            // A default fleet the configuration doesn't list gives no default: the first fleet is used.
            Device.Instance.DefaultHomePreferences.FleetID = "99";
            TestHost.OnMain(() => viewModel.SetDefaultFleetAndCarType());
            Assert.Null(Device.Instance.DefaultHomeFleet);
            Assert.Equal("Metro Taxis", viewModel.SelectedFleet.Name);
        }

        [Fact]
        public void LogOffEndsTheSessionOnTheStandInAndClearsTheCachedLogin()
        {
            var viewModel = StartAndLogIn();
            var loggedOff = TestHost.Listen<string>("LogOffSuccess");
            var token = SharedSession.Instance.LoginSessionToken;

            Assert.True(TestHost.OnMain(() => viewModel.LogOff()));

            Assert.DoesNotContain(token, TestHost.Backend.State.Sessions.Keys);
            Assert.Null(SharedSession.Instance.LoginResponse);
            Assert.Null(Device.Instance.LoginResponse);
            Assert.Null(IsolatedStorageManager<Authentication>.RetrieveFromIsolatedStorage("UserAuth"));
            Assert.Single(loggedOff);
        }

        [Fact]
        public void AcceptTAndCsRecordsTheAcceptanceOnTheStandIn()
        {
            var viewModel = StartAndLogIn();
            var alice = TestHost.Backend.State.Seed.Customers.Single(c => c.Customer.CustomerID == "C1001").Customer;
            alice.TAndCAccepted = false;
            var closed = TestHost.Listen<string>("CloseGenericProcerssingMessage");

            TestHost.OnMain(() => viewModel.AcceptTAndCsCommand.Execute(null));

            WaitFor(() => closed.Count > 0);
            Assert.True(alice.TAndCAccepted);
        }

        [Fact]
        public void PopulateHistoryDataCachesTheHistorySavesRecentPlacesAndShowsTheCampaign()
        {
            var viewModel = StartAndLogIn();
            var booking = CreateBooking(viewModel);

            TestHost.OnMain(() => viewModel.PopulateHistoryData(Device.Instance.LoginResponse));

            WaitFor(() => viewModel.PromotionAdText != null);
            Assert.Equal(booking.Identifier.Identifier, BookingManager.Instance.GetBookingListFromMemory().Single().Identifier.Identifier);
            Assert.Equal(booking.Identifier.Identifier, BookingManager.Instance.GetBookingListFromLocalStorage().Single().Identifier.Identifier);
            Assert.Equal("1 Swanston Street, Melbourne", RecentLocationsManager.Instance.GetPickUpLocationsFromLocalStorage().Single().Address.FullTextAddress);
            Assert.Equal("5 Bay Street, Brighton", RecentLocationsManager.Instance.GetDropOffLocationsFromLocalStorage().Single().Address.FullTextAddress);
            Assert.Equal("Ride for less 10% off your next ride with RIDE10", viewModel.PromotionAdText);
            Assert.True(viewModel.ShowPromotionAdLayout);
        }

        [Fact]
        public void DriverPhotoIsFetchedOnceADriverWithAPhotoIsAssigned()
        {
            var viewModel = StartAndLogIn();
            viewModel.CurrentBooking = CreateBooking(viewModel);
            Assert.False(viewModel.GetDriverPhotoCommand.CanExecute(null));

            BookingServiceTests.MoveOn(viewModel.CurrentBooking, DispatchStatus.Accepted);
            var status = TestHost.OnMain(() => App.BookingsService.GetSingleBookingStatus(Device.Instance.LastKnownLocation, viewModel.CurrentBooking.Identifier.Identifier, null)).Data;
            TestHost.OnMain(async () => { await ViewModelHelpers.Instance.ProcessBookingStatusUpdate(new BookingAndStatus { SelectedBooking = viewModel.CurrentBooking, Status = status }); return 0; });
            Assert.True(viewModel.GetDriverPhotoCommand.CanExecute(null));

            TestHost.OnMain(() => viewModel.GetDriverPhotoCommand.Execute(null));

            WaitFor(() => viewModel.DriverBytes != null);
            Assert.Equal(Convert.FromBase64String(TestHost.Backend.State.Seed.DriverPhotos["D501"]), viewModel.DriverBytes);
        }

        [Fact]
        public void ChoosingACarTypeAndTheNoRefreshCheckShowTheNearestVehiclesMinutes()
        {
            var viewModel = StartAndLogIn();
            var answers = TestHost.Listen<AppResponse<GetNearbyVehiclesResponseData>>("NewVehiclesStatusInfoAvailable");

            // The only fleet 10 wagon is about 2 km east of the centre: 4 minutes at 30 km/h.
            TestHost.OnMain(() => viewModel.SelectedCarType = viewModel.SelectedFleet.CarTypes.Single(c => c.Name == "Wagon"));
            WaitFor(() => answers.Count == 1);
            Assert.Equal(4, viewModel.VehicleDistanceInMinutes);
            Assert.Equal("V103", answers[0].Data.Vehicles.Single().Identifier);

            // From a pickup 2 km north of the centre the nearest sedan is 1 km away: 2 minutes.
            var pickup = new BookingLocation();
            pickup.Address.GEOLocation = new GEOLocation(-37.7956, 144.9631);
            TestHost.OnMain(() => viewModel.SelectedCarType = viewModel.SelectedFleet.CarTypes.Single(c => c.Name == "Sedan"));
            WaitFor(() => answers.Count == 2);
            TestHost.OnMain(() => viewModel.PickupAddress = pickup);
            TestHost.OnMain(() => viewModel.GetNoRefreshVehicleStatus());
            WaitFor(() => answers.Count == 3);
            Assert.Equal(2, viewModel.VehicleDistanceInMinutes);
        }

        [Fact]
        public void NoVehicleOfTheCarTypeShowsTheRemoteDefaultArrivalTime()
        {
            var viewModel = StartAndLogIn();
            var answers = TestHost.Listen<AppResponse<GetNearbyVehiclesResponseData>>("NewVehiclesStatusInfoAvailable");

            TestHost.OnMain(() => viewModel.SelectedCarType = viewModel.SelectedFleet.CarTypes.Single(c => c.Name == "Maxi"));

            // The log-in's own check for the default car type may answer first.
            WaitFor(() => answers.Any(a => a.Data.Vehicles.Count == 0));
            TestHost.Drain();
            Assert.Equal(12, viewModel.VehicleDistanceInMinutes);
        }

        [Fact]
        public void ServiceCheckOutsideTheAreaShowsTheNonServicedLayoutAndInsideTheNormalOne()
        {
            var viewModel = StartAndLogIn();
            var outside = new GEOStatus { Latitude = -33.8688, Longitude = 151.2093 };
            var inside = new GEOStatus { Latitude = City.Latitude, Longitude = City.Longitude };

            TestHost.OnMain(async () => { await viewModel.CheckServiceAvailability(outside, CancellationToken.None); return 0; });
            Assert.True(viewModel.ShowNonServiceAreaLayout);
            Assert.False(viewModel.ShowLoggedInContainer);

            TestHost.OnMain(async () => { await viewModel.CheckServiceAvailability(inside, CancellationToken.None); return 0; });
            Assert.False(viewModel.ShowNonServiceAreaLayout);
            Assert.True(viewModel.ShowLoggedInContainer);

            // A map location chosen inside the home area brings the normal layout back too.
            TestHost.OnMain(async () => { await viewModel.CheckServiceAvailability(outside, CancellationToken.None); return 0; });
            Assert.True(viewModel.ShowNonServiceAreaLayout);
            TestHost.OnMain(() => MessagingCenter.Send(inside, "NewMapLocationSelected"));
            TestHost.Drain();
            Assert.False(viewModel.ShowNonServiceAreaLayout);
            Assert.True(viewModel.ShowLoggedInContainer);
        }

        [Fact]
        public void LoadRemarksFillsTheRemarksFromTheStandIn()
        {
            var viewModel = StartAndLogIn();
            Device.Instance.RemarksResponseData = null;

            TestHost.OnMain(async () => { await viewModel.LoadRemarks(Device.Instance.LastKnownLocation); return 0; });

            Assert.Equal(new[] { "Waiting at the front door", "Wheelchair user" }, Device.Instance.RemarksResponseData.Remarks.Data.Pickup.Select(r => r.Name));
            Assert.Equal("R3", Device.Instance.RemarksResponseData.Remarks.Data.Destination.Single().Identifier);
        }

        [Fact]
        public void CarLabelIsTheConfiguredOneElseRegistrationNumber()
        {
            Assert.Equal("Taxi Number", Start().CarLabel);
            Assert.Equal("Registration Number", Start(() => TestHost.Backend.State.Seed.HomeSystemConfiguration.CarLabel = " ").CarLabel);
        }
    }
}
