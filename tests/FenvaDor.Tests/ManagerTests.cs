/*
 * Exercises the booking, user, account, favourite, promotion and share managers and the user
 * service against the test backend, then checks both the returned response and what the backend
 * recorded. Most calls run through TestHost.OnMain, and most tests begin with
 * TestHost.StartLoggedIn, so the seeded customer C1001 is the one acting. The registration test
 * starts with nobody logged in. Backend data is read from TestHost.Backend.State: Seed holds the
 * home system's customers, and Global.Seed holds the global system's.
 */
using System.Collections.Generic;
using System.Linq;
using FenvaDor.Managers;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Utilities;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    /// <summary>The managers' calls, logged in from the start.</summary>
    public class ManagerTests
    {
        [Fact]
        public void DriverRankingIsSubmittedAndTheRatedBookingMarkedInMemoryAndStorage()
        {
            var viewModel = TestHost.StartLoggedIn();
            var booking = BookingUpdateTests.Book(viewModel);
            // The rating is given on a booking that has been moved to Completed by way of
            // Accepted.
            TestHost.MoveOn(booking, DispatchStatus.Accepted);
            TestHost.MoveOn(booking, DispatchStatus.Completed);

            Assert.True(TestHost.OnMain(() => BookingManager.Instance.SubmitDriverRanking(new TripRatingRequestData { Identifier = booking.Identifier, Rating = 5, Comments = "Smooth ride" })));
            // The lambda returns 0 only so that OnMain has a result to wait for once the status
            // read finishes.
            TestHost.OnMain(async () => { await BookingManager.Instance.GetBookingRatingStatus(new List<BookingIdentifier> { booking.Identifier }); return 0; });

            // Single also fails the test if the backend holds anything other than exactly one
            // booking.
            Assert.Equal((5, "Smooth ride"), (TestHost.Backend.State.Bookings.Single().Rating, TestHost.Backend.State.Bookings.Single().RatingComments));
            Assert.True(BookingManager.Instance.GetBookingListFromMemory().Single().DriverRatingSubmitted);
            // Local storage is looked up by the inner Identifier string, while memory is read as
            // the whole list.
            Assert.True(BookingManager.Instance.GetBookingFromLocalStorage(booking.Identifier.Identifier).DriverRatingSubmitted);
        }

        [Fact]
        public void RidePayBookingIsTaken()
        {
            TestHost.StartLoggedIn();
            // Only Identifier and CardName are set, and the Identifier is what the backend records
            // as CardIdentifier.
            var card = new Model.Entities.CreditCardRegistration { Identifier = "CARD-1", CardName = "Visa" };

            var response = TestHost.OnMain(() => BookingManager.Instance.CreateRidePayBooking("Taxi 4821", card, "RIDE10"));

            Assert.True(response.Header.Success);
            var taken = TestHost.Backend.State.RidePayBookings.Single();
            // C1001 is not passed to the call, so the customer id must come from the logged-in
            // session.
            Assert.Equal(("C1001", "Taxi 4821", "CARD-1", "RIDE10"), (taken.CustomerID, taken.CarInfo, taken.CardIdentifier, taken.PromoCode));
        }

        [Fact]
        public void RegistrationIsVerifiedResentAndCancelledWithTheIdItWasGiven()
        {
            TestHost.Start();
            var state = TestHost.Backend.State;
            var here = Device.Instance.LastKnownLocation;
            Assert.True(TestHost.OnMain(() => App.UserService.RegisterUserAsync(new CustomerDetailsMain { FirstName = "Cara", LastName = "Lane", Email = "cara@example.com" }, "secret9", here)).Header.Success);

            Assert.True(TestHost.OnMain(() => UserManager.Instance.ResendVerification("cara@example.com")).Header.Success);
            // After one registration and one resend the count is two, so the registration itself
            // sends a verification.
            Assert.Equal(2, state.SentVerifications.Count);
            // A wrong code is refused first. The right one is then read from the backend's last
            // code for that address and accepted.
            Assert.False(TestHost.OnMain(() => UserManager.Instance.VerifyCustomer("0000", "cara@example.com")).Header.Success);
            Assert.True(TestHost.OnMain(() => UserManager.Instance.VerifyCustomer(state.LastVerificationCode("cara@example.com"), "cara@example.com")).Header.Success);
            Assert.True(state.CustomerByEmail("cara@example.com").Customer.IsVerified);

            var dan = TestHost.OnMain(() => App.UserService.RegisterUserAsync(new CustomerDetailsMain { FirstName = "Dan", Email = "dan@example.com" }, "secret8", here)).Data.CustomerID;
            // Cancelling takes both the email and the customer id that registration returned.
            Assert.True(TestHost.OnMain(() => UserManager.Instance.CancelRegistration("dan@example.com", dan)).Header.Success);
            Assert.Null(state.CustomerByEmail("dan@example.com"));
            // A later customer does not get the cancelled one's id.
            var erin = TestHost.OnMain(() => App.UserService.RegisterUserAsync(new CustomerDetailsMain { FirstName = "Erin", Email = "erin@example.com" }, "secret7", here)).Data.CustomerID;
            Assert.NotEqual(dan, erin);

            TestHost.Backend.Stop();
            // With the backend stopped, the cancel gets no reply, and the header carries this
            // fixed failure text.
            Assert.Equal("Cancel registration request failed", TestHost.OnMain(() => UserManager.Instance.CancelRegistration("erin@example.com", erin)).Header.ErrorText);
        }

        [Fact]
        public void AccountIsValidatedItsFieldsReadAndItsDetailsUpdated()
        {
            var viewModel = TestHost.StartLoggedIn();
            // The log-in loaded the alternate account types of the selected fleet only.
            Assert.Equal(("Medical\nTransport", null), (viewModel.AlternateAccountName1, viewModel.AlternateAccountName2));

            // A wrong PIN is reported as Authenticated false in the response data.
            Assert.True(TestHost.OnMain(() => AccountManager.Instance.ValidateAccount(new AccountUserIdentifier { AccountNumber = "A500", AccountPIN = "1234" })).Data.Authenticated);
            Assert.False(TestHost.OnMain(() => AccountManager.Instance.ValidateAccount(new AccountUserIdentifier { AccountNumber = "A500", AccountPIN = "9999" })).Data.Authenticated);
            var fields = TestHost.OnMain(() => AccountManager.Instance.GetAccountRequiredFields(new AccountUserIdentifier { AccountNumber = "A500" })).Data;
            Assert.True(fields.AccountPinRequired && fields.CostCentreRequired);
            // The comparison is ordered, so the cost centres must come back in this order.
            Assert.Equal(new[] { "Sales", "Support" }, fields.CostCentres.Select(c => c.Name));

            var account = new AccountDetails { AccountNumber = "A500", AccountPIN = "1234", CostCentreID = "CC2", CostCentreName = "Support" };
            Assert.True(TestHost.OnMain(() => AccountManager.Instance.UpdateAccountDetails(account)).Header.Success);
            // The update is checked on the home system's seeded customer, whose account now holds
            // the chosen cost centre id.
            Assert.Equal("CC2", TestHost.Backend.State.Seed.CustomerData["C1001"].Account.CostCentreID);
        }

        [Fact]
        public void AFavouriteFromTheLocationIsAddedAndUpdatedOnTheHomeSystem()
        {
            TestHost.StartLoggedIn();

            var favourite = FavouriteManager.Instance.CreateFavouriteWithCurrentLocation("Office");
            // The favourite is built without a backend call, and its coordinates come from the
            // device's last known location.
            Assert.Equal((-37.8136, 144.9631), (favourite.Address.GEOLocation.Latitude, favourite.Address.GEOLocation.Longitude));
            Assert.True(TestHost.OnMain(() => FavouriteManager.Instance.SaveFavouriteInBase(favourite)).Header.Success);
            // Saving marks the same favourite object as belonging to the home system.
            Assert.True(favourite.IsHomeSystemFavourite);

            var office = TestHost.Backend.State.Seed.CustomerData["C1001"].Favourites.Single(f => f.Name == "Office");
            office.Name = "Head office";
            Assert.True(TestHost.OnMain(() => FavouriteManager.Instance.UpdateFavouriteInBase(office)).Header.Success);
            // The home list keeps the seeded Home entry first and the renamed one second. The
            // global system's list for the same customer is checked below to stay empty.
            Assert.Equal(new[] { "Home", "Head office" }, TestHost.Backend.State.Seed.CustomerData["C1001"].Favourites.Select(f => f.Name));
            Assert.Empty(TestHost.Backend.State.Global.Seed.CustomerData["C1001"].Favourites);
        }

        [Fact]
        public void PromotionsAreReadAndACodeVerified()
        {
            TestHost.StartLoggedIn();

            Assert.Equal("Ride for less", TestHost.OnMain(() => PromoCodesManager.Instance.GetPromotionCampaignDetails()).PromotionCampaignHeading);
            Assert.Equal(new[] { "RIDE10" }, TestHost.OnMain(() => PromoCodesManager.Instance.GetActiveBookingPromoCodes()).Select(p => p.PromotionCode));
            // The booking promo codes and the general promo codes are separate lists, each holding
            // one different code.
            Assert.Equal(new[] { "WELCOME5" }, TestHost.OnMain(() => PromoCodesManager.Instance.GetPromoCodes()).Select(p => p.PromotionCode));
            Assert.Equal("$5.00 credit available", TestHost.OnMain(() => PromoCodesManager.Instance.GetCreditStatus()));
            // The lower-case code verifies even though the active code is listed in upper case.
            Assert.True(TestHost.OnMain(() => PromoCodesManager.Instance.VerifyPromocode(Device.Instance.LastKnownLocation, "ride10")).Header.Success);
        }

        [Fact]
        public void ShareSettingsAreReadFromTheHomeSystem()
        {
            TestHost.StartLoggedIn();

            Assert.True(TestHost.OnMain(() => ShareAppManager.Instance.GetShareSettingsFromBase()).Header.Success);
        }
    }
}
