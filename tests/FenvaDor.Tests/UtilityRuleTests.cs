using System.Collections.Generic;
using System.Linq;
using FenvaDor.Managers;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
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
            TestHost.OnMain(() => PromoCodesManager.Instance.GetPromoCodes());
            var cached = PromoCodesManager.Instance.GetPromoCodesFromStorage();
            cached.Data[0].Detail = "from the cache";
            PromoCodesManager.Instance.SavePromoCodesToLocalStorage(cached);

            Assert.Equal("from the cache", TestHost.OnMain(() => PromoCodesManager.Instance.GetPromoCodes()).Single().Detail);

            TestHost.Backend.State.Seed.CustomerData["C1001"].PromoCodes[0].Detail = "changed on the server";
            Assert.Equal("changed on the server", TestHost.OnMain(() => PromoCodesManager.Instance.GetPromoCodes()).Single().Detail);
            Assert.Equal("changed on the server", PromoCodesManager.Instance.GetPromoCodesFromStorage().Data.Single().Detail);

            var first = TestHost.OnMain(() => PromoCodesManager.Instance.GetPromotionCampaignDetails());
            var second = TestHost.OnMain(() => PromoCodesManager.Instance.GetPromotionCampaignDetails());
            Assert.Equal(first.PromotionCampaignBody, second.PromotionCampaignBody);
        }

        [Fact]
        public void StorageKeysArePerUser()
        {
            TestHost.StartLoggedIn();
            UserManager.Instance.SaveUserDafaultSettingsToLocalStorage(new CustomerBookingDefaults { FleetID = "20" }, false);
            RecentLocationsManager.Instance.AddPickUpLocationsToLocalStorage(new List<BookingLocation> { new BookingLocation() });
            AccountManager.Instance.SaveAccountDetailsToLocalStorage(new GetAccountDetailsResponseData { Account = new AccountDetails { AccountNumber = "A500" } });

            Assert.True(TestHost.OnMain(() => Utils.DoOpenAuthLogin("fb-2002", "bob@example.com", "Bob", "Stone", null)).Header.Success);
            Assert.Null(UserManager.Instance.GetUserDafaultSettingsFromLocalStorage(false).FleetID);
            Assert.Empty(RecentLocationsManager.Instance.GetPickUpLocationsFromLocalStorage());
            Assert.Null(AccountManager.Instance.GetAccountDetailsFromLocalStorage().Account);

            Assert.True(TestHost.OnMain(() => Utils.DoLogin("alice@example.com", "secret1", Device.Instance.LastKnownLocation, null)).Header.Success);
            Assert.Equal("20", UserManager.Instance.GetUserDafaultSettingsFromLocalStorage(false).FleetID);
            Assert.Single(RecentLocationsManager.Instance.GetPickUpLocationsFromLocalStorage());
            Assert.Equal("A500", AccountManager.Instance.GetAccountDetailsFromLocalStorage().Account.AccountNumber);
        }

        [Fact]
        public void RecentPlacesAreDistinctNewestFirstUpToTheLimit()
        {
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
            Assert.True(bookingComparer.Equals(null, null));
            Assert.False(bookingComparer.Equals(bookings[0], null));
            Assert.Equal(0, bookingComparer.GetHashCode(null));

            var carTypes = new[] { new CarType { Identifier = "1", Name = "Sedan" }, new CarType { Identifier = "1", Name = "Sedan (any)" }, new CarType { Identifier = "3", Name = "Maxi" } };
            var carTypeComparer = new CarTypeComparer();
            Assert.Equal(new[] { "Sedan", "Maxi" }, carTypes.Distinct(carTypeComparer).Select(c => c.Name));
            Assert.False(carTypeComparer.Equals(null, carTypes[0]));
            Assert.Equal(0, carTypeComparer.GetHashCode(null));
        }
    }
}
