using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using FenvaDor.Droid;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    public class BookingServiceTests
    {
        private static GEOStatus City => Device.Instance.LastKnownLocation;

        /// <summary>A fleet 10 sedan from the city centre to a point 0.09 degrees south (about 10 km).</summary>
        private static Booking NewBooking(string fleet = "10", bool withDestination = true)
        {
            var booking = new Booking();
            booking.Pickup.Address.GEOLocation = new GEOLocation(-37.8136, 144.9631);
            if (withDestination)
            {
                booking.Destination = new BookingLocation();
                booking.Destination.Address.GEOLocation = new GEOLocation(-37.9036, 144.9631);
            }
            booking.Fleet.Identifier = fleet;
            booking.CarType.Identifier = "1";
            return booking;
        }

        private static Booking Create()
        {
            return TestHost.OnMain(() => App.BookingsService.CreateBooking(NewBooking(), BookingDateType.UTC, City, null)).Data.Booking;
        }

        /// <summary>Moves a booking on through the stand-in's own route.</summary>
        internal static void MoveOn(Booking booking, DispatchStatus status)
        {
            using (var client = new HttpClient())
            {
                client.PostAsync(TestHost.Backend.BaseUrl + "/stand-in/bookings/" + booking.Identifier.Identifier + "/status/" + status, null).Result.EnsureSuccessStatusCode();
            }
        }

        [Fact]
        public void CreatedBookingIsPendingAndInTheHistorySinceItsCreation()
        {
            TestHost.Start();
            SessionTests.LogIn();
            var before = DateTime.UtcNow.AddSeconds(-1);

            var booking = Create();

            Assert.Equal(DispatchStatus.Pending, booking.Status);
            Assert.False(string.IsNullOrEmpty(booking.Identifier.UserBookingReference));
            var history = TestHost.OnMain(() => App.BookingsService.GetBookingsHistory(City, before, null));
            Assert.Equal(booking.Identifier.Identifier, history.Data.Single().Identifier.Identifier);
            Assert.Equal(-37.9036, history.Data.Single().Destination.Address.GEOLocation.Latitude);
            Assert.Empty(TestHost.OnMain(() => App.BookingsService.GetBookingsHistory(City, DateTime.UtcNow.AddSeconds(1), null)).Data);
        }

        [Fact]
        public void EstimateComesFromTheDistanceAndTheFleetsTariffAndNeedsADestination()
        {
            TestHost.Start();
            SessionTests.LogIn();
            var ts = new CancellationTokenSource();

            var estimate = TestHost.OnMain(() => App.BookingsService.FareEstimate(City, NewBooking(), BookingDateType.UTC, null, ts)).Data;

            // 10.01 km: 4.20 + 1.70 a km, and 0.10 a km of tolls.
            Assert.True(estimate.IsEstimationProvided);
            Assert.Equal((21.21m, 22.21m, "$"), (estimate.ExcTolls, estimate.IncTolls, estimate.CurrencySymbol));
            Assert.False(TestHost.OnMain(() => App.BookingsService.FareEstimate(City, NewBooking(withDestination: false), BookingDateType.UTC, null, ts)).Data.IsEstimationProvided);
            Assert.False(TestHost.OnMain(() => App.BookingsService.FareEstimate(City, NewBooking(fleet: "99"), BookingDateType.UTC, null, ts)).Header.Success);
        }

        [Fact]
        public void CancelEndsAnOpenBookingAndAnUnknownOneGetsAFailedHeader()
        {
            TestHost.Start();
            SessionTests.LogIn();
            var booking = Create();

            var cancelled = TestHost.OnMain(() => App.BookingsService.CancelBooking(City, booking.Identifier, null));

            Assert.Equal(DispatchStatus.Cancelled, cancelled.Data.BookingStatus.Status);
            var again = TestHost.OnMain(() => App.BookingsService.CancelBooking(City, booking.Identifier, null));
            Assert.Equal("The booking can no longer be cancelled.", again.Header.ErrorText);
            var unknown = TestHost.OnMain(() => App.BookingsService.CancelBooking(City, new BookingIdentifier { Identifier = "B999" }, null));
            Assert.False(unknown.Header.Success);
            Assert.Equal("The booking was not found.", unknown.Header.ErrorText);
        }

        [Fact]
        public void UpdateChangesTheTipPreferredServiceAndBid()
        {
            TestHost.Start();
            SessionTests.LogIn();
            var booking = Create();
            booking.Tip = new TipInfo { Identifier = "T1", Amount = 2 };
            booking.IsPreferredService = true;
            booking.Price = new BookingPrice { Type = BookingPriceType.Bid, Amount = 30m };

            var response = TestHost.OnMain(() => App.BookingsService.UpdateBooking(City, booking.Identifier, booking, null));

            Assert.Equal(DispatchStatus.Pending, response.Data.BookingStatus.Status);
            var held = TestHost.Backend.State.Bookings.Single().Booking;
            Assert.Equal(("T1", true, 30m, BookingPriceType.Bid), (held.Tip.Identifier, held.IsPreferredService, held.Price.Amount, held.Price.Type));
        }

        [Fact]
        public void StatusUpdatesForSeveralBookingsAndForOneCarryTheAssignedDriver()
        {
            TestHost.Start();
            SessionTests.LogIn();
            var first = Create();
            var second = Create();
            MoveOn(second, DispatchStatus.Accepted);

            var ids = new List<BookingIdentifier> { first.Identifier, second.Identifier, new BookingIdentifier { Identifier = "B999" } };
            var statuses = TestHost.OnMain(() => App.BookingsService.GetBookingStatus(City, ids, null)).Data;

            Assert.Equal(new[] { DispatchStatus.Pending, DispatchStatus.Accepted }, statuses.Select(s => s.Status));
            Assert.Null(statuses[0].Driver);
            // The nearest fleet 10 sedan to the pickup.
            Assert.Equal(("D501", "TX101", "Metro Taxis"), (statuses[1].Driver.DriverIdentifier, statuses[1].Vehicle.Registration, statuses[1].Vehicle.System.Name));
            MoveOn(second, DispatchStatus.PickedUp);
            var single = TestHost.OnMain(() => App.BookingsService.GetSingleBookingStatus(City, second.Identifier.Identifier, null)).Data;
            Assert.Equal((DispatchStatus.PickedUp, "D501"), (single.Status, single.Driver.DriverIdentifier));
        }

        [Fact]
        public void OnlyACompletedTripCanBeRated()
        {
            TestHost.Start();
            SessionTests.LogIn();
            var booking = Create();
            var rating = new TripRatingRequestData { Identifier = booking.Identifier, Rating = 5, Comments = "Smooth ride" };

            Assert.Equal("Only a completed trip can be rated.", TestHost.OnMain(() => App.BookingsService.RateBooking(City, rating, null)).Header.ErrorText);
            MoveOn(booking, DispatchStatus.Accepted);
            MoveOn(booking, DispatchStatus.Completed);
            Assert.True(TestHost.OnMain(() => App.BookingsService.RateBooking(City, rating, null)).Header.Success);

            Assert.Equal((5, "Smooth ride"), (TestHost.Backend.State.Bookings.Single().Rating, TestHost.Backend.State.Bookings.Single().RatingComments));
            Assert.True(TestHost.OnMain(() => App.BookingsService.GetBookingsHistory(City, null, null)).Data.Single().DriverRatingSubmitted);
        }

        [Fact]
        public void NearbyVehiclesOfTheFleetAndCarTypeWithTheNearestArrivalTime()
        {
            TestHost.Start();
            var fleet = new FleetDetails { Identifier = "10" };

            var sedans = TestHost.OnMain(() => App.BookingsService.GetNearbyVehicles(City, fleet, new CarType { Identifier = "1" }, null)).Data;

            // 1 km and 3 km away at 30 km/h; the fleet's sedan out of town is left out.
            Assert.Equal(new[] { "V101", "V102" }, sedans.Vehicles.Select(v => v.Identifier));
            Assert.Equal(2.0, sedans.NearestVehicleInMinutes, 1);
            var wagons = TestHost.OnMain(() => App.BookingsService.GetNearbyVehicles(City, fleet, new CarType { Identifier = "2" }, null)).Data;
            Assert.Equal("V103", wagons.Vehicles.Single().Identifier);
            var none = TestHost.OnMain(() => App.BookingsService.GetNearbyVehicles(City, fleet, new CarType { Identifier = "3" }, null)).Data;
            Assert.Equal((0, 0.0), (none.Vehicles.Count, none.NearestVehicleInMinutes));
        }

        [Fact]
        public void ServiceCheckInsideAndOutsideTheServiceArea()
        {
            TestHost.Start();

            var inside = TestHost.OnMain(() => App.BookingsService.CheckServiceAvailability(City, null)).Data;

            Assert.True(inside.IsServiced);
            Assert.False(inside.IsRoaming);
            Assert.Equal(2, inside.FleetSettings.Data.Count);
            Assert.Equal(5, inside.ServiceAreaBoundaries.Data.Count);
            Assert.Equal(TestHost.Backend.BaseUrl + "/gateway", new EncryptionLogic().Decrypt(inside.PaymentGateways.Data.Single().Url));
            var outside = TestHost.OnMain(() => App.BookingsService.CheckServiceAvailability(new GEOStatus { Latitude = -33.8688, Longitude = 151.2093 }, null)).Data;
            Assert.False(outside.IsServiced);
            Assert.True(outside.IsRoaming);
            Assert.Equal("Taxis can't be booked from this location.", outside.ServiceFailureMessage);
            // Inside the home boundary but outside the area served.
            Assert.False(TestHost.OnMain(() => App.BookingsService.CheckServiceAvailability(new GEOStatus { Latitude = -38.4, Longitude = 145.5 }, null)).Data.IsRoaming);
        }

        [Fact]
        public void PartsInSyncWithTheHeldStampsAreNotResent()
        {
            TestHost.Start();
            Device.Instance.ServiceResponseData = TestHost.OnMain(() => App.BookingsService.CheckServiceAvailability(City, null)).Data;

            var again = TestHost.OnMain(() => App.BookingsService.CheckServiceAvailability(City, null)).Data;

            var parts = new dynamic[] { again.FleetSettings, again.PaymentGateways, again.ServiceSettings, again.Tips, again.ServiceAreaBoundaries, again.RoamingSystemBoundaries };
            Assert.All(parts, p => Assert.Equal("Yes", p.InSync.ToString()));
            Assert.All(parts, p => Assert.Null(p.Data));
            Assert.Equal(Device.Instance.ServiceResponseData.Tips.DataStamp, again.Tips.DataStamp);
        }

        [Fact]
        public void RemarksAreSentUnlessTheHeldStampIsCurrent()
        {
            TestHost.Start();
            SessionTests.LogIn();

            var remarks = TestHost.OnMain(() => App.BookingsService.GetRemarks(City, null, null)).Data.Remarks;

            Assert.Equal("Waiting at the front door", remarks.Data.Pickup.First().Name);
            var again = TestHost.OnMain(() => App.BookingsService.GetRemarks(City, remarks.DataStamp, null)).Data.Remarks;
            Assert.Equal(DataStampedResponse<RemarksData>.InSyncCode.Yes, again.InSync);
            Assert.Null(again.Data);
        }

        [Fact]
        public void ExpiredTokenIsResentOnceAfterTheSilentReLoginAndNotWhenItFails()
        {
            TestHost.Start();
            SessionTests.LogIn();
            TestHost.Backend.State.ExpireSessions();

            var created = TestHost.OnMain(() => App.BookingsService.CreateBooking(NewBooking(), BookingDateType.UTC, City, null));

            Assert.True(created.Header.Success);
            Assert.Single(TestHost.Backend.State.Bookings);
            Assert.Single(TestHost.Backend.State.Sessions);
            TestHost.Backend.State.ExpireSessions();
            TestHost.Backend.State.Seed.Customers.First().Password = "changed";
            var refused = TestHost.OnMain(() => App.BookingsService.CreateBooking(NewBooking(), BookingDateType.UTC, City, null));
            Assert.Equal(2, refused.Header.ErrorCode);
            Assert.Single(TestHost.Backend.State.Bookings);
        }
    }
}
