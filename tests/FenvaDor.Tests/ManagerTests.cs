using System;
using System.Collections.Generic;
using System.Linq;
using FenvaDor.Managers;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    public class ManagerTests
    {
        /// <summary>Books a taxi from the city centre through App's booking service and reads its identifier back from the history.</summary>
        private static BookingIdentifier CreateBooking()
        {
            var booking = new Booking { PaymentMethod = BookingPaymentMethod.Cash, Fleet = { Identifier = "10", Name = "Metro Taxis" }, CarType = { Identifier = "1", Name = "Sedan" } };
            booking.Pickup.Address = new Address { FullTextAddress = "1 Swanston Street, Melbourne", GEOLocation = new GEOLocation(-37.8136, 144.9631) };
            booking.Destination = new BookingLocation { Address = new Address { FullTextAddress = "Airport", GEOLocation = new GEOLocation(-37.6690, 144.8410) } };
            Assert.True(TestHost.OnMain(() => App.BookingsService.CreateBooking(booking, BookingDateType.NextAvailable, Device.Instance.LastKnownLocation, null)).Header.Success);
            var history = TestHost.OnMain(() => App.BookingsService.GetBookingsHistory(Device.Instance.LastKnownLocation, DateTime.UtcNow.AddHours(-1), null));
            return history.Data.Single().Identifier;
        }

        [Fact]
        public void SingleBookingStatusOfANewBookingIsPending()
        {
            TestHost.Start();
            SessionTests.LogIn();
            var identifier = CreateBooking();

            var status = TestHost.OnMain(() => BookingManager.Instance.GetSingleBookingStatus(identifier.Identifier));

            Assert.True(status.Header.Success);
            Assert.Equal(DispatchStatus.Pending, status.Data.Status);
        }

        [Fact]
        public void DriverPhotoComesBackAsItsBytesAndAnUnknownDriverGivesNone()
        {
            TestHost.Start();
            SessionTests.LogIn();
            var booking = new BookingIdentifier { Identifier = "B77", UserBookingReference = "77" };

            var photo = TestHost.OnMain(() => BookingManager.Instance.GetDriverPhoto(booking, "D501"));

            Assert.Equal(Convert.FromBase64String(TestHost.Backend.State.Seed.DriverPhotos["D501"]), photo);
            Assert.Empty(TestHost.OnMain(() => BookingManager.Instance.GetDriverPhoto(booking, "D404")));
        }

        [Fact]
        public void RidePayBookingIsTakenAndAnUnknownPromoCodeIsRefused()
        {
            TestHost.Start();
            SessionTests.LogIn();
            var card = new Model.Entities.CreditCardRegistration { Identifier = "CARD-1", CardName = "Visa" };

            var response = TestHost.OnMain(() => BookingManager.Instance.CreateRidePayBooking("Taxi 4821", card, "RIDE10"));
            var refused = TestHost.OnMain(() => BookingManager.Instance.CreateRidePayBooking("Taxi 4821", card, "NOPE"));

            Assert.True(response.Header.Success);
            var taken = TestHost.Backend.State.RidePayBookings.Single();
            Assert.Equal(("C1001", "Taxi 4821", "CARD-1", "RIDE10"), (taken.CustomerID, taken.CarInfo, taken.CardIdentifier, taken.PromoCode));
            Assert.Equal("The promo code NOPE is not valid.", refused.Header.ErrorText);
        }

        [Fact]
        public void DriverRankingIsSubmittedAndRatedBookingsAreMarkedInMemoryAndStorage()
        {
            TestHost.Start();
            SessionTests.LogIn();
            var rated = new Booking { Identifier = CreateBooking() };
            var unrated = new Booking { Identifier = new BookingIdentifier { Identifier = "B0" } };
            BookingManager.Instance.SaveBookingListToMemory(new List<Booking> { rated, unrated });
            BookingServiceTests.MoveOn(rated, DispatchStatus.Accepted);
            BookingServiceTests.MoveOn(rated, DispatchStatus.Completed);

            Assert.True(TestHost.OnMain(() => BookingManager.Instance.SubmitDriverRanking(new TripRatingRequestData { Identifier = rated.Identifier, Rating = 5, Comments = "Smooth ride" })));
            TestHost.OnMain(async () => { await BookingManager.Instance.GetBookingRatingStatus(new List<BookingIdentifier> { rated.Identifier, unrated.Identifier }); return 0; });

            Assert.True(rated.DriverRatingSubmitted);
            Assert.False(unrated.DriverRatingSubmitted);
            Assert.True(BookingManager.Instance.GetBookingFromLocalStorage(rated.Identifier.Identifier).DriverRatingSubmitted);
        }

        [Fact]
        public void BookingDefaultsAreSavedOnTheServerInMemoryAndInStorage()
        {
            TestHost.Start();
            SessionTests.LogIn();
            var defaults = new CustomerBookingDefaults { FleetID = "20", CarTypeID = "3", PaymentMethod = BookingPaymentMethod.Card };

            Assert.True(TestHost.OnMain(() => UserManager.Instance.SaveUserDafaultSettingsOnBase(defaults)).Header.Success);
            UserManager.Instance.SaveUserDafaultSettingsToMemory(defaults, false);
            UserManager.Instance.SaveUserDafaultSettingsToLocalStorage(defaults, false);

            var server = TestHost.OnMain(() => App.UserService.GetUserDefaultsAsync(Device.Instance.LastKnownLocation, null, Device.Instance.HomeSystemURL)).Data.BookingDefaults;
            Assert.Equal(("20", "3", BookingPaymentMethod.Card), (server.FleetID, server.CarTypeID, server.PaymentMethod));
            Assert.Same(defaults, UserManager.Instance.GetUserDafaultSettingsFromMemory());
            Assert.Equal("3", UserManager.Instance.GetUserDafaultSettingsFromLocalStorage(false).CarTypeID);
            Assert.Null(UserManager.Instance.GetUserDafaultSettingsFromLocalStorage(true).CarTypeID);

            var wrong = TestHost.OnMain(() => UserManager.Instance.SaveUserDafaultSettingsOnBase(new CustomerBookingDefaults { FleetID = "20", CarTypeID = "2" }));
            Assert.Equal("Car type 2 is not offered by the fleet.", wrong.Header.ErrorText);
        }

        [Fact]
        public void RegistrationIsVerifiedResentAndCancelled()
        {
            TestHost.Start();
            var state = TestHost.Backend.State;
            var newcomer = new CustomerDetailsMain { FirstName = "Cara", LastName = "Lane", Email = "cara@example.com", ContactNumber = "0400555666" };
            Assert.True(TestHost.OnMain(() => App.UserService.RegisterUserAsync(newcomer, "secret9", Device.Instance.LastKnownLocation)).Header.Success);

            Assert.True(TestHost.OnMain(() => UserManager.Instance.ResendVerification("cara@example.com")).Header.Success);
            Assert.Equal(2, state.SentVerifications.Count);
            var wrong = TestHost.OnMain(() => UserManager.Instance.VerifyCustomer("0000", "cara@example.com"));
            Assert.Equal("The verification code is not correct.", wrong.Header.ErrorText);
            Assert.True(TestHost.OnMain(() => UserManager.Instance.VerifyCustomer(state.LastVerificationCode("cara@example.com"), "cara@example.com")).Header.Success);
            Assert.True(state.CustomerByEmail("cara@example.com").Customer.IsVerified);

            TestHost.OnMain(() => App.UserService.RegisterUserAsync(new CustomerDetailsMain { FirstName = "Dan", Email = "dan@example.com" }, "secret8", Device.Instance.LastKnownLocation));
            var dan = state.CustomerByEmail("dan@example.com").Customer.CustomerID;
            Assert.False(TestHost.OnMain(() => UserManager.Instance.CancelRegistration("dan@example.com", "C1001")).Header.Success);
            Assert.True(TestHost.OnMain(() => UserManager.Instance.CancelRegistration("dan@example.com", dan)).Header.Success);
            Assert.Null(state.CustomerByEmail("dan@example.com"));
        }

        [Fact]
        public void CancelRegistrationWithNoAnswerHasItsOwnText()
        {
            TestHost.Start();
            Device.Instance.HomeSystemURL = "http://127.0.0.1:9";

            var response = TestHost.OnMain(() => UserManager.Instance.CancelRegistration("dan@example.com", "C1003"));

            Assert.Equal("Cancel registration request failed", response.Header.ErrorText);
        }

        [Fact]
        public void AccountIsValidatedItsFieldsReadItsDetailsUpdatedAndKept()
        {
            TestHost.Start();
            SessionTests.LogIn();

            Assert.True(TestHost.OnMain(() => AccountManager.Instance.ValidateAccount(new AccountUserIdentifier { AccountNumber = "A500", AccountPIN = "1234" })).Data.Authenticated);
            Assert.False(TestHost.OnMain(() => AccountManager.Instance.ValidateAccount(new AccountUserIdentifier { AccountNumber = "A500", AccountPIN = "9999" })).Data.Authenticated);
            var fields = TestHost.OnMain(() => AccountManager.Instance.GetAccountRequiredFields(new AccountUserIdentifier { AccountNumber = "A500" })).Data;
            Assert.True(fields.AccountPinRequired && fields.CostCentreRequired);
            Assert.Equal(new[] { "Sales", "Support" }, fields.CostCentres.Select(c => c.Name));

            var account = new AccountDetails { AccountNumber = "A500", AccountPIN = "1234", CostCentreID = "CC2", CostCentreName = "Support" };
            Assert.True(TestHost.OnMain(() => AccountManager.Instance.UpdateAccountDetails(account)).Header.Success);
            Assert.False(TestHost.OnMain(() => AccountManager.Instance.UpdateAccountDetails(new AccountDetails { AccountNumber = "A600", AccountPIN = "4321", UserNumber = "U77", UserPIN = "77" })).Header.Success);
            var saved = TestHost.OnMain(() => App.UserService.GetAccountDetails(Device.Instance.LastKnownLocation, null)).Data;
            Assert.Equal("CC2", saved.Account.CostCentreID);

            AccountManager.Instance.SaveAccountDetailsToMemory(saved);
            AccountManager.Instance.SaveAccountDetailsToLocalStorage(saved);
            Assert.Same(saved, Device.Instance.AccountDetails);
            Assert.Equal("Support", AccountManager.Instance.GetAccountDetailsFromLocalStorage().Account.CostCentreName);
            AccountManager.Instance.DeleteAccountDetailsFromLocalStorage();
            AccountManager.Instance.DeleteAccountDetailsFromMemory();
            Assert.Null(AccountManager.Instance.GetAccountDetailsFromLocalStorage().Account);
            Assert.Null(Device.Instance.AccountDetails);
        }

        [Fact]
        public void FavouriteFromTheLocationIsAddedUpdatedAndKept()
        {
            TestHost.Start();
            SessionTests.LogIn();
            Device.Instance.HostResponseData = TestHost.OnMain(() => App.AppRequestService.SendHostRequest(Device.Instance.LastKnownLocation, null)).Data;
            Device.Instance.FavouriteHomeLocations = new GetFavouritesResponseData();
            Device.Instance.FavouriteRemoteLocations = new GetFavouritesResponseData();

            var favourite = FavouriteManager.Instance.CreateFavouriteWithCurrentLocation("Office");
            Assert.Equal((-37.8136, 144.9631), (favourite.Address.GEOLocation.Latitude, favourite.Address.GEOLocation.Longitude));
            Assert.True(TestHost.OnMain(() => FavouriteManager.Instance.SaveFavouriteInBase(favourite)).Header.Success);
            Assert.True(favourite.IsHomeSystemFavourite);

            var stored = TestHost.OnMain(() => App.UserService.GetFavouriteLocationsAsync(Device.Instance.LastKnownLocation, null, null, Device.Instance.HomeSystemURL)).Data.Favourites;
            var office = stored.Data.Single(f => f.Name == "Office");
            office.Name = "Head office";
            Assert.True(TestHost.OnMain(() => FavouriteManager.Instance.UpdateFavouriteInBase(office)).Header.Success);
            stored = TestHost.OnMain(() => App.UserService.GetFavouriteLocationsAsync(Device.Instance.LastKnownLocation, null, null, Device.Instance.HomeSystemURL)).Data.Favourites;
            Assert.Equal(new[] { "Home", "Head office" }, stored.Data.Select(f => f.Name));

            FavouriteManager.Instance.SaveFavouritesToMemory(stored);
            FavouriteManager.Instance.SaveFavouritesToLocalStorage(stored);
            Assert.Equal(new[] { "Home", "Head office" }, FavouriteManager.Instance.GetFavouritesFromMemory().Select(f => f.Name));
            Assert.All(FavouriteManager.Instance.GetFavouritesFromLocalStorage().Data, f => Assert.True(f.IsHomeSystemFavourite));
            Assert.Equal(stored.DataStamp, FavouriteManager.Instance.GetFavouritesFromLocalStorage().DataStamp);
        }

        [Fact]
        public void PromotionsAreReadAndACodeVerified()
        {
            TestHost.Start();
            SessionTests.LogIn();

            var campaign = TestHost.OnMain(() => PromoCodesManager.Instance.GetPromotionCampaignDetails());
            Assert.Equal("Ride for less", campaign.PromotionCampaignHeading);
            Assert.Same(campaign, Device.Instance.PromotionCampaign);
            Assert.Equal(new[] { "RIDE10" }, TestHost.OnMain(() => PromoCodesManager.Instance.GetActiveBookingPromoCodes()).Select(p => p.PromotionCode));
            Assert.Equal(new[] { "WELCOME5" }, TestHost.OnMain(() => PromoCodesManager.Instance.GetPromoCodes()).Select(p => p.PromotionCode));
            Assert.Equal("$5.00 credit available", TestHost.OnMain(() => PromoCodesManager.Instance.GetCreditStatus()));

            Assert.True(TestHost.OnMain(() => PromoCodesManager.Instance.VerifyPromocode(Device.Instance.LastKnownLocation, "ride10")).Header.Success);
            Assert.Equal("The promo code OLD5 is not valid.", TestHost.OnMain(() => PromoCodesManager.Instance.VerifyPromocode(Device.Instance.LastKnownLocation, "OLD5")).Header.ErrorText);
        }

        [Fact]
        public void ShareSettingsAreReadAndHeldInMemory()
        {
            TestHost.Start();
            SessionTests.LogIn();

            var response = TestHost.OnMain(() => ShareAppManager.Instance.GetShareSettingsFromBase());
            ShareAppManager.Instance.SaveShareAppSettingsToMemory(response.Data);

            Assert.True(response.Header.Success);
            Assert.Same(response.Data, ShareAppManager.Instance.GetShareAppSettingsFromMemory());
        }
    }
}
