using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using FenvaDor.Managers;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;
using FenvaDor.ViewModels;
using Xamarin.Forms;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    public class BookingScreenTests
    {
        /// <summary>
        /// Starts the app, logs alice in as the login page does, waits until the home screen has
        /// loaded and then loads the booking history as the page does.
        /// </summary>
        internal static HomeScreenViewModel StartLoggedIn(Action beforeLogIn = null)
        {
            TestHost.Start();
            StartTests.StartApp();
            beforeLogIn?.Invoke();
            var viewModel = (HomeScreenViewModel)TestHost.App.MainPage.BindingContext;
            var loaded = TestHost.Listen<string>("CheckForCurrentBookings");
            var login = SessionTests.LogIn();
            TestHost.OnMain(() => MessagingCenter.Send<LoginResponseData>(login.Data, "LoginSuccess"));
            Assert.True(SpinWait.SpinUntil(() => loaded.Count > 0, 10000));
            TestHost.OnMain(() => viewModel.PopulateHistoryData(login.Data));
            Assert.True(SpinWait.SpinUntil(() => Device.Instance.CurrentBookings != null, 10000));
            TestHost.Drain();
            return viewModel;
        }

        private static BookingLocation Place(string street, double latitude, double longitude)
        {
            return new BookingLocation { Address = new Address { StreetName = street, Locality1 = "Melbourne", GEOLocation = new GEOLocation(latitude, longitude) } };
        }

        private static BookingLocation CityCentre => Place("Swanston Street", -37.8136, 144.9631);

        /// <summary>About 10 km south of the city centre.</summary>
        private static BookingLocation StKilda => Place("St Kilda Road", -37.9036, 144.9631);

        /// <summary>Chooses the first fleet and its first car type, as the page does.</summary>
        private static void ChooseFleet(HomeScreenViewModel viewModel, FleetDetails fleet = null)
        {
            fleet = fleet ?? Device.Instance.HomeSystemConfiguration.Fleets.Data[0];
            TestHost.OnMain(() =>
            {
                viewModel.SelectedFleet = fleet;
                viewModel.SelectedCarType = fleet.CarTypes[0];
            });
        }

        /// <summary>Sets the destination and waits until its estimate has been handled.</summary>
        private static void ChooseDestination(HomeScreenViewModel viewModel, BookingLocation destination)
        {
            var handled = TestHost.Listen<string>("GetFareEstimateFinished");
            var cleared = TestHost.Listen<string>("ClearFareEstimate");
            TestHost.OnMain(() => viewModel.DropOffAddress = destination);
            Assert.True(SpinWait.SpinUntil(() => handled.Count + cleared.Count > 0, 10000));
            TestHost.Drain();
        }

        private static void Book(HomeScreenViewModel viewModel, List<AlertMessageDetails> alerts = null)
        {
            var before = alerts?.Count;
            TestHost.OnMain(() => viewModel.BookTaxiCommand.Execute(null));
            if (alerts != null)
            {
                Assert.True(SpinWait.SpinUntil(() => alerts.Count > before, 10000));
                TestHost.Drain();
            }
        }

        [Fact]
        public void PickupAndDestinationGetTheStandInsEstimateAndWithoutDestinationNoneIsAskedFor()
        {
            var viewModel = StartLoggedIn();
            var handled = TestHost.Listen<string>("GetFareEstimateFinished");
            var cleared = TestHost.Listen<string>("ClearFareEstimate");
            ChooseFleet(viewModel);
            TestHost.OnMain(() => viewModel.PickupAddress = CityCentre);
            TestHost.Drain();
            Assert.Empty(handled.Concat(cleared));
            Assert.False(viewModel.EstimateData.IsEstimationProvided);

            ChooseDestination(viewModel, StKilda);

            // 10.01 km with fleet 10: 4.20 + 1.70 a km, and 0.10 a km of tolls.
            Assert.Single(handled);
            Assert.Equal((true, 21.21m, 22.21m, "$"), (viewModel.EstimateData.IsEstimationProvided, viewModel.EstimateData.ExcTolls, viewModel.EstimateData.IncTolls, viewModel.EstimateData.CurrencySymbol));
            Assert.Equal(22.21m, viewModel.CurrentBooking.Price.Estimate);
            Assert.False(viewModel.DisableFareEstimateCarouselUi);
        }

        [Fact]
        public void CarouselItemEstimateSetsEstimateData()
        {
            var viewModel = StartLoggedIn();
            ChooseFleet(viewModel);
            TestHost.OnMain(() => viewModel.PickupAddress = CityCentre);
            ChooseDestination(viewModel, StKilda);
            var nightCabs = Device.Instance.HomeSystemConfiguration.Fleets.Data[1];
            TestHost.OnMain(() => viewModel.SelectedFleet = nightCabs);

            TestHost.OnMain(async () => { await viewModel.BookingEstimationCalculation(new EstimateFareCarouselItem { CarType = nightCabs.CarTypes[1] }); return 0; });

            // Fleet 20: 5.00 + 2.00 a km, and 0.10 a km of tolls.
            Assert.Equal((25.02m, 26.02m), (viewModel.EstimateData.ExcTolls, viewModel.EstimateData.IncTolls));
            Assert.Equal(26.02m, viewModel.CurrentBooking.Price.Estimate);
            Assert.False(viewModel.DisableFareEstimateCarouselUi);
        }

        [Fact]
        public void CashBookingIsCreatedOnTheStandInCachedAndItsPlacesSaved()
        {
            var viewModel = StartLoggedIn();
            var confirm = TestHost.Listen<ICommand>("DisplayConfirmScreen");
            var created = TestHost.Listen<Booking>("BookingCreationSucceeded");
            ChooseFleet(viewModel);
            TestHost.OnMain(() => viewModel.PickupAddress = CityCentre);
            ChooseDestination(viewModel, StKilda);
            Assert.Equal(BookingPaymentMethod.Cash, viewModel.SelectedPaymentMethod);

            Book(viewModel);
            // The home system asks for confirmation; the confirm screen then completes the booking.
            Assert.True(SpinWait.SpinUntil(() => confirm.Count > 0, 10000));
            TestHost.OnMain(async () => { viewModel.IsConfirmationScreen = true; await viewModel.CompleteBookingCreation(); return 0; });
            Assert.True(SpinWait.SpinUntil(() => created.Count > 0, 10000));

            var stored = TestHost.Backend.State.Bookings.Single();
            Assert.Equal(("C1001", BookingPaymentMethod.Cash, "10", -37.9036), (stored.CustomerID, stored.Booking.PaymentMethod, stored.Booking.Fleet.Identifier, stored.Booking.Destination.Address.GEOLocation.Latitude));
            Assert.Equal(stored.Booking.Identifier.Identifier, created.Single().Identifier.Identifier);
            Assert.Equal(stored.Booking.Identifier.Identifier, BookingManager.Instance.GetBookingListFromMemory().First().Identifier.Identifier);
            Assert.Equal(stored.Booking.Identifier.Identifier, BookingManager.Instance.GetBookingListFromLocalStorage().First().Identifier.Identifier);
            Assert.Equal("Swanston Street", RecentLocationsManager.Instance.GetPickUpLocationsFromLocalStorage().First().Address.StreetName);
            Assert.Equal("St Kilda Road", RecentLocationsManager.Instance.GetDropOffLocationsFromLocalStorage().First().Address.StreetName);
        }

        [Fact]
        public void ValidationMessagesLetTheUserMendTheBookingAndBookAgain()
        {
            var viewModel = StartLoggedIn();
            var failed = TestHost.Listen<string>("BookingCreationFailed");
            var alerts = TestHost.Listen<AlertMessageDetails>("DisplayUserMessages");
            var confirm = TestHost.Listen<ICommand>("DisplayConfirmScreen");
            ChooseFleet(viewModel);

            // No pickup yet.
            Book(viewModel);
            Assert.True(SpinWait.SpinUntil(() => failed.Count > 0, 10000));
            TestHost.Drain();
            Assert.False(viewModel.BookingInProgress);

            // No destination, which this system requires.
            TestHost.OnMain(() => viewModel.PickupAddress = CityCentre);
            Book(viewModel, alerts);
            Assert.Equal("Booking Destination", alerts.Last().Header);
            Assert.False(viewModel.BookingInProgress);

            // A destination about 240 km away, over the 200 km limit.
            ChooseDestination(viewModel, Place("Far Road", -36.0, 146.5));
            Assert.Equal(-36.0, viewModel.DropOffAddress.Address.GEOLocation.Latitude);
            Book(viewModel, alerts);
            Assert.Equal(("Booking Distance", "Journeys longer than 200 km can't be booked in the app."), (alerts.Last().Header, alerts.Last().Message));
            Assert.False(viewModel.BookingInProgress);

            ChooseDestination(viewModel, StKilda);
            Assert.Equal(-37.9036, viewModel.DropOffAddress.Address.GEOLocation.Latitude);
            Book(viewModel);
            Assert.True(SpinWait.SpinUntil(() => confirm.Count > 0, 10000));
            Assert.Equal(2, alerts.Count);
        }

        [Fact]
        public void CardOrAccountPaymentWithoutOneOpensItsEntryScreen()
        {
            var viewModel = StartLoggedIn(() => TestHost.Backend.State.Cards.Clear());
            var cardEntry = TestHost.Listen<CustomerBookingDefaults>("DisplayCCEntryScreen");
            ChooseFleet(viewModel);
            TestHost.OnMain(() => viewModel.PickupAddress = CityCentre);
            ChooseDestination(viewModel, StKilda);
            TestHost.OnMain(() => viewModel.SelectedPaymentMethod = BookingPaymentMethod.Card);
            var shownOnChoice = cardEntry.Count;

            Book(viewModel);

            Assert.True(SpinWait.SpinUntil(() => cardEntry.Count > shownOnChoice, 10000));
            Assert.Empty(TestHost.Backend.State.Bookings);

            viewModel = StartLoggedIn();
            var accountEntry = TestHost.Listen<string>("DisplayAccountEntryScreen");
            ChooseFleet(viewModel);
            TestHost.OnMain(() => viewModel.PickupAddress = CityCentre);
            ChooseDestination(viewModel, StKilda);
            TestHost.OnMain(() => viewModel.SelectedPaymentMethod = BookingPaymentMethod.Account);
            var shownOnAccountChoice = accountEntry.Count;

            Book(viewModel);
            Assert.True(SpinWait.SpinUntil(() => accountEntry.Count > shownOnAccountChoice, 10000));
            Assert.Empty(TestHost.Backend.State.Bookings);
        }

        [Fact]
        public void FailedEstimateIsClearedAndRoamingEstimateTakesTheRoamingFleet()
        {
            var viewModel = StartLoggedIn();
            ChooseFleet(viewModel);
            TestHost.OnMain(() => viewModel.PickupAddress = CityCentre);
            ChooseDestination(viewModel, StKilda);
            var tariffs = TestHost.Backend.State.Seed.Tariffs.ToList();
            TestHost.Backend.State.Seed.Tariffs.Clear();
            var cleared = TestHost.Listen<string>("ClearFareEstimate");

            ChooseDestination(viewModel, Place("Chapel Street", -37.85, 144.99));

            Assert.Single(cleared);
            Assert.False(viewModel.EstimateData.IsEstimationProvided);
            Assert.Null(viewModel.CurrentBooking.Price.Estimate);
            Assert.False(viewModel.DisableFareEstimateCarouselUi);

            // Roaming in Sydney: the new booking starts before the remote system's fleets are known.
            TestHost.Backend.State.Seed.Tariffs.AddRange(tariffs);
            var nightCabs = Device.Instance.HomeSystemConfiguration.Fleets.Data[1];
            Device.Instance.IsRoaming = true;
            Device.Instance.UserSelectedLocation = Device.Instance.LastKnownLocation = new GEOStatus { Latitude = -33.8688, Longitude = 151.2093 };
            TestHost.OnMain(() => viewModel.Reset());
            Assert.True(string.IsNullOrEmpty(viewModel.CurrentBooking.Fleet.Identifier));
            Device.Instance.RemoteSystemConfiguration = new GetHostConfigurationResponseData { Fleets = new DataStampedResponse<List<FleetDetails>> { Data = new List<FleetDetails> { nightCabs } } };
            TestHost.OnMain(() => viewModel.PickupAddress = Place("George Street", -33.8688, 151.2093));

            ChooseDestination(viewModel, Place("Bondi Road", -33.8915, 151.2767));

            Assert.Equal("20", viewModel.CurrentBooking.Fleet.Identifier);
            Assert.True(viewModel.EstimateData.IsEstimationProvided);
            Assert.Equal(viewModel.EstimateData.IncTolls, viewModel.CurrentBooking.Price.Estimate);
        }

        [Fact]
        public void RoamingCardChoiceListsEachCardOfTheDefaultOrAKnownGatewayOnce()
        {
            var viewModel = StartLoggedIn();
            var lists = TestHost.Listen<List<CreditCardSchedule>>("DisplayRegisteredCreditCardsList");
            var gateway = Device.Instance.ServiceResponseData.PaymentGateways.Data.Single();
            Device.Instance.DefaultPaymentGateway = gateway;
            Device.Instance.IsRoaming = true;
            Device.Instance.UserSelectedLocation = new GEOStatus { Latitude = -33.8688, Longitude = 151.2093 };
            // The remote system's cards: two registered with the default gateway (one from before
            // cards carried the gateway's global identifier) and one of a gateway unknown here.
            Device.Instance.RegisteredRemoteCreditCards = new[]
            {
                new CreditCardSchedule { Identifier = "R1", RegisteredPaymentGatewayID = gateway.Identifier, ProviderIdentifier = gateway.Identifier, ProviderGlobalIdentifier = gateway.GlobalIdentifier },
                new CreditCardSchedule { Identifier = "R2", RegisteredPaymentGatewayID = gateway.Identifier, ProviderIdentifier = gateway.Identifier },
                new CreditCardSchedule { Identifier = "R3", RegisteredPaymentGatewayID = "PG9", ProviderIdentifier = "PG9", ProviderGlobalIdentifier = "gateway-9" }
            };

            TestHost.OnMain(() => viewModel.SelectedPaymentMethod = BookingPaymentMethod.Card);

            Assert.Equal(new[] { "R1", "R2" }, lists.Single().Select(c => c.Identifier));
        }
    }
}
