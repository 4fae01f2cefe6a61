using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Backend;
using FenvaDor.Droid;
using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;
using Newtonsoft.Json;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    /// <summary>
    /// Saving, reading back and deleting cards. The saves and deletes need the booking stand-in's
    /// api/CreditCard routes and GetPaymentGatewaySettings (issue 4) beside the gateway stand-in.
    /// </summary>
    public class CardTests
    {
        private static readonly GEOStatus Sydney = new GEOStatus { Latitude = -33.8688, Longitude = 151.2093 };

        /// <summary>
        /// Logged in as alice, with what the login and start-up loads leave behind: her customer
        /// details, the home system's boundary and the default gateway (its address encrypted).
        /// </summary>
        private static BackendState StartLoggedIn()
        {
            TestHost.Start();
            SessionTests.LogIn();
            var state = TestHost.Backend.State;
            // Alice starts without the card the stand-in seeds for her.
            state.Cards.Clear();
            Device.Instance.CustomerDetails = Device.Instance.LoginResponse.Customer;
            Device.Instance.HostResponseData = new HostResponseData { HomeSystemBoundaries = new DataStampedResponse<List<GEOLocation>> { Data = state.Seed.HomeSystem.Boundary } };
            var gateway = JsonConvert.DeserializeObject<PaymentGatewaySettings>(JsonConvert.SerializeObject(state.Seed.PaymentGateways[0]));
            gateway.Url = new EncryptionLogic().Encrypt(state.BaseUrl + "/gateway");
            Device.Instance.DefaultPaymentGateway = gateway;
            return state;
        }

        private static bool Save(string name, string number = "4111111111111111", int month = 12, int year = 2030)
        {
            return TestHost.OnMain(() => CreditCardsManager.Instance.SaveCreditCardToEverywhere(new CCRegistrationDetails
            {
                FirstName = "Alice", LastName = "Walker", CardName = name, CardType = "VISA", CardNumber = number,
                MaskedCardNumber = new string('*', number.Length - 4) + number.Substring(number.Length - 4), ExpiryMonth = month, ExpiryYear = year
            }));
        }

        private static CreditCardSchedule[] CachedCards()
        {
            return CreditCardsManager.Instance.GetRegisteredCreditCardsFromStorage(Device.Instance.UserSelectedLocation ?? Device.Instance.LastKnownLocation);
        }

        private static CreditCardSchedule[] ServerCards()
        {
            return TestHost.OnMain(() => App.CreditCardRegistrationService.GetCreditCardDetails(Device.Instance.LastKnownLocation, null, Device.Instance.HomeSystemURL)).Data.RegisteredCards;
        }

        private static List<string> GatewayCardIds(BackendState state)
        {
            return state.GatewayCards.TryGetValue("GC1001", out var cards) ? cards.Select(c => c.cardId).ToList() : new List<string>();
        }

        /// <summary>What the app reports to the crash log while the action runs.</summary>
        private static string CrashReports(Action action)
        {
            var original = Console.Error;
            var log = new StringWriter();
            Console.SetError(log);
            try
            {
                action();
            }
            finally
            {
                Console.SetError(original);
            }
            return log.ToString();
        }

        [Fact]
        public void ANewCardIsRegisteredAtTheGatewayAddedOnTheServerCachedForHomeAndReadBack()
        {
            var state = StartLoggedIn();

            Assert.True(Save("Work"));

            var card = CachedCards().Single();
            Assert.Equal(GatewayCardIds(state), new[] { card.RCCI });
            Assert.Equal(card.Identifier, ServerCards().Single().Identifier);
            Assert.Equal(card.Identifier, Device.Instance.RegisteredHomeCreditCards.Single().Identifier);
            Assert.Equal(("Work", "PG1", "**** **** **** 1111", 12, 2030), (card.CardName, card.RegisteredPaymentGatewayID, card.DecryptedCardNumber, card.DecryptedExpiryMonth, card.DecryptedExpiryYear));
        }

        [Fact]
        public void ADeletedCardDisappearsFromTheGatewayTheServerAndTheCache()
        {
            var state = StartLoggedIn();
            Save("Work");

            Assert.True(TestHost.OnMain(() => CreditCardsManager.Instance.DeleteCreditCardFromEverywhere(CachedCards().Single())));

            Assert.Empty(GatewayCardIds(state));
            Assert.Empty(ServerCards());
            Assert.Empty(CachedCards());
            Assert.Empty(Device.Instance.RegisteredHomeCreditCards);
        }

        [Fact]
        public void ASecondCardWithTheSameNameIsCaught()
        {
            StartLoggedIn();
            // CheckForDuplicateCardName reads the remote system's cache: the card is saved while roaming.
            Device.Instance.UserSelectedLocation = Sydney;
            Device.Instance.IsRoaming = true;
            Save("Work");

            Assert.True(CardUtils.CheckForDuplicateCardName("Work"));
            Assert.False(CardUtils.CheckForDuplicateCardName("work"));
            Assert.False(CardUtils.CheckForDuplicateCardName("Home"));
        }

        [Fact]
        public void ASavedCardPastItsExpiryMonthShowsAsExpired()
        {
            StartLoggedIn();
            Save("Work", month: DateTime.UtcNow.Month, year: DateTime.UtcNow.Year);
            Assert.False(CreditCardsManager.Instance.IsRegisteredCreditCardExpired());

            Save("Old", "5555555555554444", 1, 2020);
            Assert.True(CreditCardsManager.Instance.IsRegisteredCreditCardExpired());
            Assert.Equal(new[] { true, false }, CachedCards().OrderBy(c => c.CardName).Select(c => c.IsExpired));
        }

        [Fact]
        public void ACardFailingTheLuhnCheckIsRefusedWithTheGatewaysMessage()
        {
            var state = StartLoggedIn();

            var reports = CrashReports(() => Assert.False(Save("Work", "4111111111111112")));

            Assert.Contains("DalvaRixException: The card number is not valid.", reports);
            Assert.Empty(GatewayCardIds(state));
            Assert.Empty(CachedCards());
        }

        [Fact]
        public void ACardTheServerDoesNotTakeIsDeletedFromTheGatewayAgain()
        {
            var state = StartLoggedIn();
            // Roaming, the card is added on the remote system, which is down.
            Device.Instance.IsRoaming = true;
            Device.Instance.DefaultHostURL = "http://127.0.0.1:9";

            Assert.False(Save("Work"));

            Assert.True(state.GatewayCards.ContainsKey("GC1001"));
            Assert.Empty(GatewayCardIds(state));
            Assert.Empty(CachedCards());
        }

        [Fact]
        public void LuhnCheckAndCardNames()
        {
            Func<string, int[]> digits = number => number.Select(c => c - '0').ToArray();
            Assert.True(CardUtils.LuhnCheck(digits("4111111111111111")));
            Assert.True(CardUtils.LuhnCheck(digits("79927398713")));
            Assert.False(CardUtils.LuhnCheck(digits("4111111111111112")));
            Assert.False(CardUtils.LuhnCheck(digits("79927398710")));
            Assert.Throws<ArgumentNullException>(() => CardUtils.LuhnCheck(null));

            var names = new[] { "Visa", "MasterCard", "American Express", "AmEx", "laser", "DinersClub", "JCB", "visa" };
            Assert.Equal(new[] { "VISA", "MC", "Amex", "Amex", "LASER", "DinersClub", "JCB", "Unknown" }, names.Select(CardMapper.MapCardNameForRealex));
        }
    }
}
