using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Input;
using FenvaDor.Managers;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Utilities;
using FenvaDor.ViewModels;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    public class BookingScreenTests
    {
        /// <summary>
        /// Only the street, the city and the point are set, so the location has no full text
        /// address; the second booking in the cash test depends on that.
        /// </summary>
        private static BookingLocation Place(string street, double latitude, double longitude, string city = "Melbourne")
        {
            return new BookingLocation { Address = new Address { StreetName = street, Locality1 = city, GEOLocation = new GEOLocation(latitude, longitude) } };
        }

        /// <summary>
        /// The expression body builds a new location on each read, so a test that changes one
        /// cannot affect the next.
        /// </summary>
        private static BookingLocation CityCentre => Place("Swanston Street", -37.8136, 144.9631);

        /// <summary>About 10 km south of the city centre.</summary>
        private static BookingLocation StKilda => Place("St Kilda Road", -37.9036, 144.9631);

        /// <summary>Chooses the first fleet and its first car type, as the page does.</summary>
        private static void ChooseFleet(HomeScreenViewModel viewModel, FleetDetails fleet = null)
        {
            // With no fleet given, the first fleet of the home configuration is used; the cash
            // test shows this is fleet 10, which it finds on the stored booking.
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
            // Both listeners are attached before the destination is set, so a reply that comes at
            // once is still caught; a finished estimate and a cleared one both count as handled.
            var handled = TestHost.Listen<string>("GetFareEstimateFinished");
            var cleared = TestHost.Listen<string>("ClearFareEstimate");
            TestHost.OnMain(() => viewModel.DropOffAddress = destination);
            Assert.True(SpinWait.SpinUntil(() => handled.Count + cleared.Count > 0, 10000));
            TestHost.Drain();
        }

        private static void Book(HomeScreenViewModel viewModel, List<AlertMessageDetails> alerts = null)
        {
            // before is null when no alert list is passed, and then Book does not wait at all;
            // with a list it returns once one more alert has arrived, so the caller can read
            // alerts.Last().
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
            var viewModel = TestHost.StartLoggedIn();
            var handled = TestHost.Listen<string>("GetFareEstimateFinished");
            var cleared = TestHost.Listen<string>("ClearFareEstimate");
            ChooseFleet(viewModel);
            TestHost.OnMain(() => viewModel.PickupAddress = CityCentre);
            TestHost.OnMain(() => viewModel.GetFareEstimateCommand.Execute(null));
            // With only a pickup set, the estimate command sends neither message and no estimate
            // is recorded.
            TestHost.Drain();
            Assert.Empty(handled.Concat(cleared));
            Assert.False(viewModel.EstimateData.IsEstimationProvided);
            Assert.Null(TestHost.OnMain(() => BookingUtilities.GetFareEstimateData(new Booking(), null, null)));

            ChooseDestination(viewModel, StKilda);

            // 10.01 km with fleet 10: 4.20 + 1.70 a km, and 0.10 a km of tolls.
            Assert.Single(handled);
            Assert.Equal((true, 21.21m, 22.21m, "$"), (viewModel.EstimateData.IsEstimationProvided, viewModel.EstimateData.ExcTolls, viewModel.EstimateData.IncTolls, viewModel.EstimateData.CurrencySymbol));
            // The booking keeps the figure that includes tolls, 22.21, not the 21.21 without them.
            Assert.Equal(22.21m, viewModel.CurrentBooking.Price.Estimate);
            Assert.False(viewModel.DisableFareEstimateCarouselUi);
        }

        [Fact]
        public void CarouselItemEstimateSetsEstimateData()
        {
            var viewModel = TestHost.StartLoggedIn();
            ChooseFleet(viewModel);
            TestHost.OnMain(() => viewModel.PickupAddress = CityCentre);
            ChooseDestination(viewModel, StKilda);
            // Data[1] is Night Cabs, fleet 20; its second car type is the maxi that is priced
            // below.
            var nightCabs = Device.Instance.HomeSystemConfiguration.Fleets.Data[1];
            TestHost.OnMain(() => viewModel.SelectedFleet = nightCabs);

            // The carousel item carries only a car type, and the estimate is worked out for it
            // with the fleet chosen just before.
            TestHost.OnMain(async () => { await viewModel.BookingEstimationCalculation(new EstimateFareCarouselItem { CarType = nightCabs.CarTypes[1] }); return 0; });

            // Fleet 20 maxi: 5.00 + 2.00 a km, and 0.10 a km of tolls.
            Assert.Equal((25.02m, 26.02m), (viewModel.EstimateData.ExcTolls, viewModel.EstimateData.IncTolls));
            // Traced: 5.00 + 2.00 × 10.01 = 25.02, and tolls of 0.10 × 10.01, about 1.00, make
            // 26.02, which the booking keeps.
            Assert.Equal(26.02m, viewModel.CurrentBooking.Price.Estimate);
            Assert.False(viewModel.DisableFareEstimateCarouselUi);
        }

        [Fact]
        public void CashBookingIsCreatedOnTheStandInCachedAndItsPlacesSaved()
        {
            // Booked straight after the log-in, before the history has loaded.
            var viewModel = TestHost.StartLoggedIn();
            // The listeners are set up before booking, so the confirm request and the success
            // message are both counted.
            var confirm = TestHost.Listen<ICommand>("DisplayConfirmScreen");
            var created = TestHost.Listen<Booking>("BookingCreationSucceeded");
            ChooseFleet(viewModel);
            TestHost.OnMain(() => viewModel.PickupAddress = CityCentre);
            ChooseDestination(viewModel, StKilda);
            Assert.Equal(BookingPaymentMethod.Cash, viewModel.SelectedPaymentMethod);

            // Book is given no alert list here and returns at once; the wait for the confirm
            // screen follows.
            Book(viewModel);
            // The home system asks for confirmation; the confirm screen then completes the booking.
            Assert.True(SpinWait.SpinUntil(() => confirm.Count > 0, 10000));
            // IsConfirmationScreen is set first, as the confirm screen would set it; the stored
            // booking is checked only after this step.
            TestHost.OnMain(async () => { viewModel.IsConfirmationScreen = true; await viewModel.CompleteBookingCreation(); return 0; });
            Assert.True(SpinWait.SpinUntil(() => created.Count > 0, 10000));

            var stored = TestHost.Backend.State.Bookings.Single();
            // The stored booking belongs to customer C1001, is paid in cash, has fleet 10 and ends
            // at the St Kilda latitude, -37.9036.
            Assert.Equal(("C1001", BookingPaymentMethod.Cash, "10", -37.9036), (stored.CustomerID, stored.Booking.PaymentMethod, stored.Booking.Fleet.Identifier, stored.Booking.Destination.Address.GEOLocation.Latitude));
            Assert.Equal(stored.Booking.Identifier.Identifier, created.Single().Identifier.Identifier);
            // The same identifier is found both in memory and in local storage, so the booking was
            // cached even though the history had not yet loaded.
            Assert.Equal(stored.Booking.Identifier.Identifier, BookingManager.Instance.GetBookingListFromMemory().First().Identifier.Identifier);
            Assert.Equal(stored.Booking.Identifier.Identifier, BookingManager.Instance.GetBookingListFromLocalStorage().First().Identifier.Identifier);
            Assert.Equal("Swanston Street", RecentLocationsManager.Instance.GetPickUpLocationsFromLocalStorage().First().Address.StreetName);
            Assert.Equal("St Kilda Road", RecentLocationsManager.Instance.GetDropOffLocationsFromLocalStorage().First().Address.StreetName);

            // A second booking from another place that, like the first, has no full text address.
            TestHost.OnMain(() => { viewModel.IsConfirmationScreen = false; viewModel.Reset(); viewModel.PickupAddress = Place("Collins Street", -37.8160, 144.9660); });
            ChooseDestination(viewModel, StKilda);
            Book(viewModel);
            TestHost.WaitFor(() => confirm.Count > 1);
            TestHost.OnMain(async () => { viewModel.IsConfirmationScreen = true; await viewModel.CompleteBookingCreation(); return 0; });
            TestHost.WaitFor(() => created.Count > 1);
            Assert.Equal(2, BookingManager.Instance.GetBookingListFromLocalStorage().Count);
            // The newest pickup, Collins Street, comes first.
            Assert.Equal(new[] { "Collins Street", "Swanston Street" }, RecentLocationsManager.Instance.GetPickUpLocationsFromLocalStorage().Select(l => l.Address.StreetName));
        }

        [Fact]
        public void ValidationMessagesLetTheUserMendTheBookingAndBookAgain()
        {
            var viewModel = TestHost.StartLoggedIn();
            var failed = TestHost.Listen<string>("BookingCreationFailed");
            var alerts = TestHost.Listen<AlertMessageDetails>("DisplayUserMessages");
            var confirm = TestHost.Listen<ICommand>("DisplayConfirmScreen");
            ChooseFleet(viewModel);

            // No pickup yet.
            Book(viewModel);
            // A missing pickup is reported by BookingCreationFailed, not by an alert, and
            // BookingInProgress goes back to false.
            Assert.True(SpinWait.SpinUntil(() => failed.Count > 0, 10000));
            TestHost.Drain();
            Assert.False(viewModel.BookingInProgress);

            // No destination, which this system requires.
            TestHost.OnMain(() => viewModel.PickupAddress = CityCentre);
            // Book waits here until one more alert arrives, which is the one read next.
            Book(viewModel, alerts);
            Assert.Equal("Booking Destination", alerts.Last().Header);
            Assert.False(viewModel.BookingInProgress);

            // A destination about 240 km away, over the 200 km limit.
            ChooseDestination(viewModel, Place("Far Road", -36.0, 146.5));
            // Confirms that the far destination was taken, so the next alert is about distance and
            // not about a missing destination.
            Assert.Equal(-36.0, viewModel.DropOffAddress.Address.GEOLocation.Latitude);
            Book(viewModel, alerts);
            Assert.Equal(("Booking Distance", "Journeys longer than 200 km can't be booked in the app."), (alerts.Last().Header, alerts.Last().Message));
            Assert.False(viewModel.BookingInProgress);

            ChooseDestination(viewModel, StKilda);
            Assert.Equal(-37.9036, viewModel.DropOffAddress.Address.GEOLocation.Latitude);
            Book(viewModel);
            Assert.True(SpinWait.SpinUntil(() => confirm.Count > 0, 10000));
            // Only the destination alert and the distance alert were shown; neither the missing
            // pickup nor the valid booking added one.
            Assert.Equal(2, alerts.Count);
        }

        [Fact]
        public void CardOrAccountPaymentWithoutOneOpensItsEntryScreen()
        {
            // The seeded cards are cleared before the log-in, so the customer starts with no
            // registered card.
            var viewModel = TestHost.StartLoggedIn(() => TestHost.Backend.State.Seed.Cards.Clear());
            var cardEntry = TestHost.Listen<CustomerBookingDefaults>("DisplayCCEntryScreen");
            ChooseFleet(viewModel);
            TestHost.OnMain(() => viewModel.PickupAddress = CityCentre);
            ChooseDestination(viewModel, StKilda);
            TestHost.OnMain(() => viewModel.SelectedPaymentMethod = BookingPaymentMethod.Card);
            // Choosing Card may already open the entry screen; the count taken here means the wait
            // below needs a new one, opened by the booking.
            var shownOnChoice = cardEntry.Count;

            Book(viewModel);

            Assert.True(SpinWait.SpinUntil(() => cardEntry.Count > shownOnChoice, 10000));
            Assert.Empty(TestHost.Backend.State.Bookings);

            // Account is tried in a fresh log-in; there the booking opens the account entry screen
            // and again stores nothing.
            viewModel = TestHost.StartLoggedIn();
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
        public void AFailedEstimateIsCleared()
        {
            var viewModel = TestHost.StartLoggedIn();
            ChooseFleet(viewModel);
            TestHost.OnMain(() => viewModel.PickupAddress = CityCentre);
            ChooseDestination(viewModel, StKilda);
            // The tariffs are removed only after the first estimate has succeeded, so the next
            // estimate has no tariff to work from.
            TestHost.Backend.State.Seed.Tariffs.Clear();
            // The listener is attached after the first estimate, so only the clear that the
            // failing estimate causes is counted.
            var cleared = TestHost.Listen<string>("ClearFareEstimate");

            ChooseDestination(viewModel, Place("Chapel Street", -37.85, 144.99));

            Assert.Single(cleared);
            Assert.False(viewModel.EstimateData.IsEstimationProvided);
            // A failed estimate removes the booking's estimate as well as the one on display.
            Assert.Null(viewModel.CurrentBooking.Price.Estimate);
            Assert.False(viewModel.DisableFareEstimateCarouselUi);
        }

        [Fact]
        public void InTheRoamingCityTheEstimateAndTheBookingGoToTheGlobalSystemWithTheCustomersRoamingFleet()
        {
            var viewModel = TestHost.StartLoggedIn();
            var confirm = TestHost.Listen<ICommand>("DisplayConfirmScreen");
            var created = TestHost.Listen<Booking>("BookingCreationSucceeded");
            TestHost.ChooseMapLocation(TestHost.Sydney);

            // A new booking, as the booking screen starts one, takes alice's roaming defaults.
            TestHost.OnMain(() => viewModel.Reset());
            TestHost.OnMain(() => viewModel.PickupAddress = Place("George Street", -33.8688, 151.2093, "Sydney"));
            ChooseDestination(viewModel, Place("Bondi Road", -33.8915, 151.2767, "Sydney"));

            // 6.71 km with fleet 30: 3.90 + 1.60 a km, and 0.20 a km of tolls.
            Assert.Equal("30", viewModel.CurrentBooking.Fleet.Identifier);
            // Traced: 3.90 + 1.60 × 6.71 = 14.636, shown as 14.64, and tolls of 0.20 × 6.71 =
            // 1.342 bring the total to 15.98.
            Assert.Equal((14.64m, 15.98m), (viewModel.EstimateData.ExcTolls, viewModel.EstimateData.IncTolls));
            Book(viewModel);
            TestHost.WaitFor(() => confirm.Count > 0);
            TestHost.OnMain(async () => { viewModel.IsConfirmationScreen = true; await viewModel.CompleteBookingCreation(); return 0; });
            TestHost.WaitFor(() => created.Count > 0);

            Assert.Empty(TestHost.Backend.State.Bookings);
            var stored = TestHost.Backend.State.Global.Bookings.Single();
            Assert.Equal(("C1001", "30"), (stored.CustomerID, stored.Booking.Fleet.Identifier));
            Assert.Equal(stored.Booking.Identifier.Identifier, BookingManager.Instance.GetBookingListFromMemory().Single().Identifier.Identifier);
        }

        [Fact]
        public void RoamingCardChoiceListsEachCardOfTheDefaultOrAKnownGatewayOnce()
        {
            // In Sydney. The global system holds three cards for alice: two registered with the
            // default gateway (one from before cards carried the gateway's global identifier) and
            // one of a gateway unknown here. The log-in loads them, as the home configuration
            // enables roaming.
            var viewModel = TestHost.StartLoggedIn(() => Device.Instance.LastKnownLocation = TestHost.Sydney);
            var lists = TestHost.Listen<List<CreditCardSchedule>>("DisplayRegisteredCreditCardsList");
            var listsWithBooking = TestHost.Listen<List<CreditCardSchedule>>("DisplayRegisteredCreditCardsListWithBookingCreation");

            TestHost.OnMain(() => viewModel.SelectedPaymentMethod = BookingPaymentMethod.Card);

            // The list is sent once and holds R1 and R2; the card of the gateway unknown here is
            // left out of it.
            Assert.Equal(new[] { "R1", "R2" }, lists.Single().Select(c => c.Identifier));

            // Booked by card with none chosen yet (the page skipped the check on the choice): a
            // pick from the list carries the booking on.
            TestHost.OnMain(() =>
            {
                viewModel.Reset();
                viewModel.SkipValidationForPaymentType = true;
                viewModel.SelectedPaymentMethod = BookingPaymentMethod.Card;
                viewModel.PickupAddress = Place("George Street", -33.8688, 151.2093, "Sydney");
            });
            ChooseDestination(viewModel, Place("Bondi Road", -33.8915, 151.2767, "Sydney"));
            Book(viewModel);
            // With booking going on, the list is sent under the WithBookingCreation message; the
            // single plain list counted below shows it was not sent again under the plain name.
            TestHost.WaitFor(() => listsWithBooking.Count > 0);
            Assert.Equal(new[] { "R1", "R2" }, listsWithBooking.Single().Select(c => c.Identifier));
            Assert.Single(lists);

            // In Melbourne with Sydney chosen on the map, a new booking starts from the device's
            // location: its card comes from the home system's list, as the check does.
            viewModel = TestHost.StartLoggedIn();
            TestHost.OnMain(() => viewModel.Reset());
            TestHost.ChooseMapLocation(TestHost.Sydney);
            TestHost.OnMain(() => viewModel.SelectedPaymentMethod = BookingPaymentMethod.Card);
            // CC1001 comes from the home system's card list, not from R1 or R2 of the global list.
            Assert.Equal("CC1001", viewModel.SelectedCCDetails?.Identifier);
        }
    }
}
