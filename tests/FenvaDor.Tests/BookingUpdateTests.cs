/*
 * Drives the home screen view model through booking, cancelling, updating and status-processing
 * flows against TestHost.Backend. It checks each outcome in three places: the messages the view
 * model sends, the booking objects it holds, and the records in TestHost.Backend.State. Each test
 * begins from TestHost.StartLoggedIn or TestHost.Start and registers TestHost.Listen collectors
 * before acting. It then runs view model calls through TestHost.OnMain and waits with
 * SpinWait.SpinUntil or TestHost.WaitFor. HomeScreenTests also calls Book, so both suites depend
 * on its two-step confirm flow.
 */
using System;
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
    public class BookingUpdateTests
    {
        /// <summary>
        /// Builds a location with coordinates and a display address; the fields are set on the
        /// Address that the new BookingLocation already carries, so no Address is constructed here.
        /// </summary>
        private static BookingLocation Place(double latitude, double longitude, string text)
        {
            var place = new BookingLocation();
            place.Address.GEOLocation = new GEOLocation(latitude, longitude);
            place.Address.FullTextAddress = text;
            return place;
        }

        /// <summary>
        /// Books a cash trip as the booking screen does: a new booking, pickup, destination, then
        /// book and book again on the confirm screen.
        /// </summary>
        internal static Booking Book(HomeScreenViewModel viewModel)
        {
            // Both collectors are registered before any command runs, so a message sent while the
            // delegate is still executing is not missed.
            var confirm = TestHost.Listen<ICommand>("DisplayConfirmScreen");
            var created = TestHost.Listen<Booking>("BookingCreationSucceeded");
            TestHost.OnMain(() =>
            {
                viewModel.IsConfirmationScreen = false;
                // Reset clears the screen's earlier booking state, so a second Book call in the
                // same test can start a new trip after a cancel.
                viewModel.Reset();
                viewModel.PickupAddress = Place(-37.8136, 144.9631, "1 Main St");
                // The destination is 0.09 degrees of latitude south of the pickup at the same
                // longitude, roughly 10 km away.
                viewModel.DropOffAddress = Place(-37.9036, 144.9631, "2 South Rd");
                viewModel.SelectedPaymentMethod = BookingPaymentMethod.Cash;
                viewModel.BookTaxiCommand.Execute(null);
            });
            // SpinUntil returns false after the 10000 ms timeout, so a screen that never asks for
            // confirmation fails here instead of hanging.
            Assert.True(SpinWait.SpinUntil(() => confirm.Count > 0, 10000));
            // With IsConfirmationScreen now true, this execute is the one expected to create the
            // booking; the first execute, with it false, was awaited only for the confirm screen
            // message.
            TestHost.OnMain(() => { viewModel.IsConfirmationScreen = true; viewModel.BookTaxiCommand.Execute(null); });
            Assert.True(SpinWait.SpinUntil(() => created.Count > 0, 10000));
            TestHost.Drain();
            // Single asserts that exactly one creation message reached this call's own collector;
            // the Booking it carries is what later assertions compare by reference with the cancel
            // and accept messages.
            return created.Single();
        }

        private static DispatchStatus HeldStatus(Booking booking)
        {
            // Reads the backend's own record, matched on the identifier string; Single throws if
            // the backend holds none or several with that identifier.
            return TestHost.Backend.State.Bookings.Single(b => b.Booking.Identifier.Identifier == booking.Identifier.Identifier).Booking.Status;
        }

        private static void Cancel(HomeScreenViewModel viewModel, List<Booking> cancelled)
        {
            // The count is taken before the command runs, so with earlier cancellations already
            // collected the wait only ends on a new message.
            var count = cancelled.Count;
            TestHost.OnMain(() => viewModel.CancelBookingCommand.Execute(null));
            Assert.True(SpinWait.SpinUntil(() => cancelled.Count > count, 10000));
            TestHost.Drain();
        }

        [Fact]
        public void CancelBookingCommandCancelsTheCurrentBookingOnTheStandInAndALaterOneToo()
        {
            var viewModel = TestHost.StartLoggedIn();
            var cancelled = TestHost.Listen<Booking>("BookingCancelledSuccessfully");
            var first = Book(viewModel);

            Cancel(viewModel, cancelled);

            Assert.Equal(DispatchStatus.Cancelled, HeldStatus(first));
            // Same, not Equal: the cancel message must carry the very object that Book returned.
            Assert.Same(first, cancelled.Single());
            Assert.True(first.DisplayAsPastBooking && first.Status == DispatchStatus.Cancelled);
            // The past flag must also reach the booking list in local storage, not only the object
            // in memory.
            Assert.True(BookingManager.Instance.GetBookingListFromLocalStorage().Single(b => b.Identifier.Identifier == first.Identifier.Identifier).DisplayAsPastBooking);
            // A second booking after the cancel checks that the command still works once one
            // cancellation has completed; cancelled.Last() is its message.
            var second = Book(viewModel);
            Cancel(viewModel, cancelled);
            Assert.Equal(DispatchStatus.Cancelled, HeldStatus(second));
            Assert.Same(second, cancelled.Last());
        }

        [Fact]
        public void UpdateBookingCommandSendsTheTipAndAppliesTheReturnedStatus()
        {
            var viewModel = TestHost.StartLoggedIn();
            var booking = Book(viewModel);
            // The backend moves to Accepted before the update, so the status that the update
            // returns, not a status poll, is what must reach the view model.
            TestHost.MoveOn(booking, DispatchStatus.Accepted);
            // Because this listener starts only after MoveOn, the single BookingAccepted message
            // it counts comes from processing the update's answer.
            var accepted = TestHost.Listen<BookingAndStatus>("BookingAccepted");
            var updated = 0;

            TestHost.OnMain(() =>
            {
                viewModel.UpdateSuccessCallback = () => updated++;
                // T1 is looked up in the tips loaded at log-in; First throws if the configuration
                // lists no such tip.
                viewModel.SelectedTip = Device.Instance.ServiceResponseData.Tips.Data.First(t => t.Identifier == "T1");
                viewModel.UpdateBookingCommand.Execute(null);
            });

            Assert.True(SpinWait.SpinUntil(() => updated > 0, 10000));
            var held = TestHost.Backend.State.Bookings.Single().Booking;
            // The backend records the tip's identifier together with an amount of 2.
            Assert.Equal(("T1", 2m), (held.Tip.Identifier, held.Tip.Amount));
            Assert.Equal(DispatchStatus.Accepted, viewModel.CurrentBooking.Status);
            // The driver on CurrentBooking matches the backend's, which shows the returned status
            // was applied to the view model's booking.
            Assert.Equal(held.Driver.DriverIdentifier, viewModel.CurrentBooking.Driver.DriverIdentifier);
            Assert.Same(booking, accepted.Single().SelectedBooking);
        }

        [Fact]
        public void RepeatCancelTapIsDroppedAndRefusalsOfTheStandInAreShown()
        {
            var viewModel = TestHost.StartLoggedIn();
            var cancelled = TestHost.Listen<Booking>("BookingCancelledSuccessfully");
            var cancelFailed = TestHost.Listen<string>("BookingCancellationFailed");
            var alerts = TestHost.Listen<AlertMessageDetails>("DisplayUserAlert");
            var booking = Book(viewModel);

            // Two executes in one delegate model a double tap; the empty cancelFailed below shows
            // that no second request reached the backend, which would have refused it.
            TestHost.OnMain(() => { viewModel.CancelBookingCommand.Execute(null); viewModel.CancelBookingCommand.Execute(null); });
            Assert.True(SpinWait.SpinUntil(() => cancelled.Count > 0, 10000));
            TestHost.Drain();
            Assert.Empty(cancelFailed);

            // The stand-in refuses a second cancel and any change of a cancelled booking.
            TestHost.OnMain(() => viewModel.CancelBookingCommand.Execute(null));
            Assert.True(SpinWait.SpinUntil(() => cancelFailed.Count > 0, 10000));
            TestHost.Drain();
            // The in-progress flag is cleared again after a refusal, not only after a success.
            Assert.False(viewModel.BookingCancelationInProgress);
            Exception failure = null;
            TestHost.OnMain(() =>
            {
                // The failure callback captures the exception so its message can be compared with
                // the alert that is shown.
                viewModel.UpdateFailureCallback = ex => failure = ex;
                viewModel.UpdateBookingCommand.Execute(null);
            });
            Assert.True(SpinWait.SpinUntil(() => failure != null, 10000));
            TestHost.Drain();
            Assert.Equal("The booking can no longer be changed.", failure.Message);
            // The alert reuses the exception's message under the header Update Failed, and it is
            // the only alert raised in this test.
            Assert.Equal(("Update Failed", failure.Message), (alerts.Single().Header, alerts.Single().Message));
            // The refusal leaves the local booking's Cancelled status as it was.
            Assert.Equal(DispatchStatus.Cancelled, booking.Status);
        }

        [Fact]
        public void StatusMovedOnAtTheStandInReachesTheBookingThroughTheStatusUpdates()
        {
            var viewModel = TestHost.StartLoggedIn();
            var booking = Book(viewModel);
            var accepted = TestHost.Listen<BookingAndStatus>("BookingAccepted");
            var cancelled = TestHost.Listen<Booking>("BookingCancelledSuccessfully");
            // The status moves on only at the backend, so the view model can learn it solely
            // through the status calls below.
            TestHost.MoveOn(booking, DispatchStatus.Accepted);

            // As the bookings screen polls: every booking held in memory, then each status applied.
            TestHost.OnMain(async () =>
            {
                var held = BookingManager.Instance.GetBookingListFromMemory();
                var statuses = await App.BookingsService.GetBookingStatus(Device.Instance.LastKnownLocation, held.Select(b => b.Identifier).ToList(), null, Device.Instance.HomeSystemURL);
                // Each returned status is paired with the held booking of the same identifier
                // string; Single throws if a status comes back for a booking not in memory.
                await ViewModelHelpers.Instance.ProcessBookingStatusUpdates(statuses.Data.Select(s => new BookingAndStatus { Status = s, SelectedBooking = held.Single(b => b.Identifier.Identifier == s.Identifier.Identifier) }).ToList());
                // Returning 0 makes the async lambda a value-returning delegate; the value itself
                // is unused.
                return 0;
            });

            Assert.Same(booking, accepted.Single().SelectedBooking);
            Assert.Equal(DispatchStatus.Accepted, viewModel.CurrentBooking.Status);
            // The vehicle registration and company name are copied from the status onto the held
            // booking.
            Assert.Equal(("TX101", "Metro Taxis"), (booking.VehicleRegistration, booking.TaxiCompanyName));
            Assert.False(booking.DisplayAsPastBooking);

            // Cancelled by the dispatcher: past in memory and in storage, where the next start reads it.
            TestHost.MoveOn(booking, DispatchStatus.Cancelled);
            TestHost.OnMain(async () =>
            {
                // Here one booking's status is fetched by its identifier string and applied
                // through ProcessBookingStatusUpdate, the single-booking form.
                var status = await BookingManager.Instance.GetSingleBookingStatus(booking.Identifier.Identifier);
                await ViewModelHelpers.Instance.ProcessBookingStatusUpdate(new BookingAndStatus { Status = status.Data, SelectedBooking = booking });
                return 0;
            });
            Assert.Same(booking, cancelled.Single());
            var stored = BookingManager.Instance.GetBookingFromLocalStorage(booking.Identifier.Identifier);
            // Read back from local storage by identifier, the record carries both the Cancelled
            // status and the past flag.
            Assert.Equal((DispatchStatus.Cancelled, true), (stored.Status, stored.DisplayAsPastBooking));
        }

        [Fact]
        public void EndingStatusesMarkTheBookingPastOnceAndOthersDoNot()
        {
            // No log-in is needed, because only ViewModelHelpers is driven, on bookings built here
            // rather than booked through the screen.
            TestHost.Start();
            var cancelled = TestHost.Listen<Booking>("BookingCancelledSuccessfully");
            var discarded = TestHost.Listen<BookingAndStatus>("BookingAutoDiscarded");
            var updates = TestHost.Listen<BookingStatus>("BookingStatusUpdateAvailable");
            Booking Apply(DispatchStatus status, Booking booking = null)
            {
                // Each new booking starts Pending with car type 1; every status shares the
                // identifier B1, since only the passed booking object is checked.
                booking = booking ?? new Booking { Status = DispatchStatus.Pending, CarType = new Model.Common.NameIdentifierPair { Identifier = "1" } };
                var details = new BookingAndStatus { SelectedBooking = booking, Status = new BookingStatus { Identifier = new BookingIdentifier { Identifier = "B1" }, Status = status } };
                TestHost.OnMain(async () => { await ViewModelHelpers.Instance.ProcessBookingStatusUpdate(details); return 0; });
                return booking;
            }

            var cancelledBooking = Apply(DispatchStatus.Cancelled);
            var noPickup = Apply(DispatchStatus.NoPickup);
            var autoDiscarded = Apply(DispatchStatus.AutoDiscard);
            var pickedUp = Apply(DispatchStatus.PickedUp);

            Assert.True(cancelledBooking.DisplayAsPastBooking && noPickup.DisplayAsPastBooking && autoDiscarded.DisplayAsPastBooking);
            // NoPickup is announced with the same cancellation message as Cancelled, in the order
            // applied, while AutoDiscard gets its own message.
            Assert.Equal(new[] { cancelledBooking, noPickup }, cancelled);
            Assert.Same(autoDiscarded, discarded.Single().SelectedBooking);
            Assert.Equal((DispatchStatus.PickedUp, false), (pickedUp.Status, pickedUp.DisplayAsPastBooking));
            // Of the four statuses only PickedUp sends a plain status update message, and it
            // leaves the booking not past.
            Assert.Equal(DispatchStatus.PickedUp, updates.Single().Status);
            // A cancelled status seen again is no news: no second message.
            Apply(DispatchStatus.Cancelled, cancelledBooking);
            Assert.Equal(2, cancelled.Count);
        }

        [Fact]
        public void ExtraStopsAreAddedRemovedAndTheLastMovedIntoTheDestination()
        {
            var viewModel = TestHost.StartLoggedIn();
            var stops = new[] { Place(-37.80, 144.96, "Stop 1"), Place(-37.82, 144.97, "Stop 2"), Place(-37.85, 144.98, "Stop 3") };

            TestHost.OnMain(() =>
            {
                foreach (var stop in stops)
                {
                    viewModel.AddExtraStop(stop);
                    // Each view ID is keyed by the stop count just after the add, giving keys 1,
                    // 2, 3 with values 101, 102, 103.
                    viewModel.AdditionalStopsViewIDs[viewModel.CurrentBooking.ExtraStops.Length] = 100 + viewModel.CurrentBooking.ExtraStops.Length;
                }
            });
            Assert.Equal(stops, viewModel.CurrentBooking.ExtraStops);
            Assert.True(viewModel.ShowExtraStops);
            TestHost.OnMain(() => viewModel.MoveLastAdditionalStopIntoDestination());
            Assert.Same(stops[2], viewModel.DropOffAddress);
            Assert.Equal(new[] { stops[0], stops[1] }, viewModel.CurrentBooking.ExtraStops);
            // Moving the last stop into the destination drops only key 3; the remaining keys keep
            // their numbers.
            Assert.Equal(new[] { 1, 2 }, viewModel.AdditionalStopsViewIDs.Keys);
            // Passing 1 removes the first stop and view key 1, which leaves stops[1] under key 2
            // rather than renumbering it to 1.
            TestHost.OnMain(() => viewModel.RemoveAdditionalStop(1));
            Assert.Equal(new[] { stops[1] }, viewModel.CurrentBooking.ExtraStops);
            Assert.Equal(new[] { 2 }, viewModel.AdditionalStopsViewIDs.Keys);
            // With every stop gone, ShowExtraStops turns false.
            TestHost.OnMain(() => viewModel.RemoveAllExtraStops());
            Assert.False(viewModel.ShowExtraStops);
        }

        [Fact]
        public void RemoveDestinationCommandClearsTheEstimateAndTheDestination()
        {
            var viewModel = TestHost.StartLoggedIn();
            var cleared = TestHost.Listen<string>("ClearFareEstimate");
            TestHost.OnMain(() => viewModel.DropOffAddress = Place(-37.9036, 144.9631, "2 South Rd"));

            TestHost.OnMain(() => viewModel.RemoveDestinationCommand.Execute(null));
            TestHost.Drain();

            // At least one ClearFareEstimate message is required; the exact count is not checked.
            Assert.NotEmpty(cleared);
            Assert.False(viewModel.CheckIfAddressProvided(viewModel.DropOffAddress));
            // The cleared destination is not null: it is a location whose StreetName is
            // Destination, and CheckIfAddressProvided rejects it.
            Assert.Equal("Destination", viewModel.DropOffAddress.Address.StreetName);
        }

        [Fact]
        public void NextCommandShowsTheConfirmScreenOnlyWhereTheAreaIsServiced()
        {
            var viewModel = TestHost.StartLoggedIn();
            var confirm = TestHost.Listen<ICommand>("DisplayConfirmScreen");

            TestHost.OnMain(() => viewModel.NextCommand.Execute(null));

            // The confirm screen message carries NextCommand itself as its payload.
            Assert.Same(viewModel.NextCommand, confirm.Single());
            // A device between the home and the roaming city, where no system takes bookings.
            viewModel = TestHost.StartLoggedIn(() => Device.Instance.LastKnownLocation = new GEOStatus { Latitude = -35.2809, Longitude = 149.13 });
            // The fresh log-in needs a new collector, because the earlier one still holds the
            // first message.
            confirm = TestHost.Listen<ICommand>("DisplayConfirmScreen");
            TestHost.OnMain(() => viewModel.NextCommand.Execute(null));
            Assert.Empty(confirm);
        }
    }
}
