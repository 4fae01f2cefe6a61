using System.Linq;
using FenvaDor.Managers;
using FenvaDor.Model.Entities;
using FenvaDor.Utilities;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    public class UtilityRuleTests
    {
        [Fact]
        public void AStampInSyncUsesTheCachedCopyAndANewStampTheNewData()
        {
            TestHost.StartLoggedIn();
            // The first fetch fills storage and the stamp, and its result is left unchecked.
            TestHost.OnMain(() => PromoCodesManager.Instance.GetPromoCodes());

            // The stand-in sends no codes when the stamp sent is its own: the cached ones are used.
            Assert.Equal("$5 off your first ride", TestHost.OnMain(() => PromoCodesManager.Instance.GetPromoCodes()).Single().Detail);

            TestHost.Backend.State.Seed.CustomerData["C1001"].PromoCodes[0].Detail = "changed on the server";
            Assert.Equal("changed on the server", TestHost.OnMain(() => PromoCodesManager.Instance.GetPromoCodes()).Single().Detail);
            Assert.Equal("changed on the server", PromoCodesManager.Instance.GetPromoCodesFromStorage().Data.Single().Detail);
        }

        [Fact]
        public void StorageKeysArePerUser()
        {
            var viewModel = TestHost.StartLoggedIn();
            // After the booking, alice's stored defaults hold fleet 10.
            BookingUpdateTests.Book(viewModel);
            Assert.Equal("10", UserManager.Instance.GetUserDafaultSettingsFromLocalStorage(false).FleetID);

            // Logging in as bob switches storage to his keys, so he sees no fleet and no recent
            // pickups, while alice's data stays stored.
            Assert.True(TestHost.OnMain(() => Utils.DoOpenAuthLogin("fb-2002", "bob@example.com", "Bob", "Stone", null)).Header.Success);
            Assert.Null(UserManager.Instance.GetUserDafaultSettingsFromLocalStorage(false).FleetID);
            Assert.Empty(RecentLocationsManager.Instance.GetPickUpLocationsFromLocalStorage());

            // Back as alice, her fleet and the pickup from her booking are read again.
            Assert.True(TestHost.OnMain(() => Utils.DoLogin("alice@example.com", "secret1", Device.Instance.LastKnownLocation, null)).Header.Success);
            Assert.Equal("10", UserManager.Instance.GetUserDafaultSettingsFromLocalStorage(false).FleetID);
            Assert.Equal("1 Main St", RecentLocationsManager.Instance.GetPickUpLocationsFromLocalStorage().Single().Address.FullTextAddress);
        }

        [Fact]
        public void RecentPlacesAreDistinctNewestFirstUpToTheLimit()
        {
            // Worked case: pickups A, B, A, C, D, E, F give A, B, C, D, E. The repeat A is
            // dropped, order is kept, and F is cut by the pickup list's limit of five. Drop-offs
            // skip B's blank address and stop at the limit of 3 given, giving to A, to C, to D.
            var places = new[] { "A", "B", "A", "C", "D", "E", "F" };
            var bookings = places.Select(p => new Booking
            {
                Pickup = new BookingLocation { Address = new Address { FullTextAddress = p } },
                Destination = new BookingLocation { Address = new Address { FullTextAddress = p == "B" ? " " : "to " + p } }
            }).ToList();

            var pickups = RecentLocationsManager.Instance.GeneratePickUpLocationsListFromBookingsList(bookings);
            var dropOffs = RecentLocationsManager.Instance.GenerateDropOffLocationsListFromBookingsList(bookings, 3);

            Assert.Equal(new[] { "A", "B", "C", "D", "E" }, pickups.Select(l => l.Address.FullTextAddress));
            Assert.Equal(new[] { "to A", "to C", "to D" }, dropOffs.Select(l => l.Address.FullTextAddress));
        }

        [Fact]
        public void BookingsAndCarTypesAreTheSameByIdentifier()
        {
            var bookings = new[] { "B1", "B2", "B1" }.Select(id => new Booking { Identifier = new BookingIdentifier { Identifier = id } }).ToList();
            var bookingComparer = new BookingComparer();
            Assert.Equal(new[] { "B1", "B2" }, bookings.Distinct(bookingComparer).Select(b => b.Identifier.Identifier));
            // Two nulls count as the same booking, a booking never equals null, and null hashes to
            // 0.
            Assert.True(bookingComparer.Equals(null, null));
            Assert.False(bookingComparer.Equals(bookings[0], null));
            Assert.Equal(0, bookingComparer.GetHashCode(null));

            // Both Sedans share identifier 1, so Distinct keeps only the first, whatever its name.
            var carTypes = new[] { new CarType { Identifier = "1", Name = "Sedan" }, new CarType { Identifier = "1", Name = "Sedan (any)" }, new CarType { Identifier = "3", Name = "Maxi" } };
            var carTypeComparer = new CarTypeComparer();
            Assert.Equal(new[] { "Sedan", "Maxi" }, carTypes.Distinct(carTypeComparer).Select(c => c.Name));
            Assert.False(carTypeComparer.Equals(null, carTypes[0]));
            Assert.Equal(0, carTypeComparer.GetHashCode(null));
        }
    }
}
