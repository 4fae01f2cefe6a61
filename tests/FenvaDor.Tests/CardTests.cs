/*
 * Exercises card saving, reading back and deleting through CreditCardsManager against
 * TestHost.Backend. Each card is checked in three stores: the gateway's list under GC1001, the
 * server's registered cards, and the local cache read for the device's location. StartLoggedIn
 * shapes the seed before the log-in and Save builds the registration details. The three reader
 * helpers then let each test compare every store after one manager call. The last test checks
 * LuhnCheck and MapCardNameForRealex on their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Backend;
using FenvaDor.Interfaces;
using FenvaDor.Model.Entities;
using FenvaDor.Utilities;
using GalaSoft.MvvmLight.Ioc;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    /// <summary>Cards: saved, read back and deleted through the booking stand-in and its gateway.</summary>
    public class CardTests
    {
        /// <summary>Logged in as alice; unless she keeps her seeded card, neither the stand-in nor its gateway holds any.</summary>
        private static BackendState StartLoggedIn(bool withHerCard = false, bool inSydney = false)
        {
            TestHost.StartLoggedIn(() =>
            {
                // Setting the location before the log-in makes the whole session a roaming one.
                if (inSydney)
                {
                    Device.Instance.LastKnownLocation = TestHost.Sydney;
                }
                if (!withHerCard)
                {
                    // Clearing the seed's cards before log-in means the log-in loads no card, so
                    // every store starts empty.
                    TestHost.Backend.State.Seed.Cards.Clear();
                }
            });
            return TestHost.Backend.State;
        }

        private static bool Save(string name, string number = "4111111111111111", int month = 12, int year = 2030)
        {
            // The masked number keeps only the last four digits, so the default 16-digit number
            // becomes twelve asterisks then 1111; the manager's bool result is returned as is.
            return TestHost.OnMain(() => CreditCardsManager.Instance.SaveCreditCardToEverywhere(new CCRegistrationDetails
            {
                FirstName = "Alice", LastName = "Walker", CardName = name, CardType = "VISA", CardNumber = number,
                MaskedCardNumber = new string('*', number.Length - 4) + number.Substring(number.Length - 4), ExpiryMonth = month, ExpiryYear = year
            }));
        }

        private static CreditCardSchedule[] CachedCards()
        {
            // Reads the cache for the user-chosen location when there is one, else for the last
            // known one, so roaming tests see the remote system's cache.
            return CreditCardsManager.Instance.GetRegisteredCreditCardsFromStorage(Device.Instance.UserSelectedLocation ?? Device.Instance.LastKnownLocation);
        }

        private static CreditCardSchedule[] ServerCards()
        {
            return TestHost.OnMain(() => App.CreditCardRegistrationService.GetCreditCardDetails(Device.Instance.LastKnownLocation, null, Device.Instance.HomeSystemURL)).Data.RegisteredCards;
        }

        private static List<string> GatewayCardIds(BackendState state)
        {
            // TryGetValue yields an empty list when the gateway has no entry for GC1001 at all, so
            // callers can assert emptiness either way.
            return state.GatewayCards.TryGetValue("GC1001", out var cards) ? cards.Select(c => c.cardId).ToList() : new List<string>();
        }

        [Fact]
        public void ANewCardBesideTheListedOneIsRegisteredAtTheGatewayAddedOnTheServerAndCachedWithItsIdentifierAndGateway()
        {
            var state = StartLoggedIn(withHerCard: true);

            Assert.True(Save("Work"));

            var card = CachedCards().Single(c => c.CardName == "Work");
            // At the gateway, the seeded card stays first and the new card's RCCI follows it.
            Assert.Equal(new[] { "rcci-c1001-1", card.RCCI }, GatewayCardIds(state));
            Assert.Equal(new[] { "CC1001", card.Identifier }, ServerCards().Select(c => c.Identifier));
            Assert.Equal(new[] { "CC1001", card.Identifier }, Device.Instance.RegisteredHomeCreditCards.Select(c => c.Identifier));
            // The cached card records gateway PG1, the number shown masked, and the expiry as it
            // was saved.
            Assert.Equal(("PG1", "**** **** **** 1111", 12, 2030), (card.RegisteredPaymentGatewayID, card.DecryptedCardNumber, card.DecryptedExpiryMonth, card.DecryptedExpiryYear));
            // The server reads the card's type with the key version it is sent.
            var details = state.Cards.Last().Details;
            // The card type sent is decrypted with KeyVersion minus one and must read VISA, and
            // the version sent must equal the cached card's KeyVersion.
            Assert.Equal((card.KeyVersion, "VISA"), ((int?)details.KeyVersion, SimpleIoc.Default.GetInstance<IEncryption>().Decrypt(details.CardType, details.KeyVersion - 1)));
        }

        [Fact]
        public void TheCardListedAtLoginIsDeletedFromTheGatewayTheServerAndTheCache()
        {
            var state = StartLoggedIn(withHerCard: true);
            var listed = Device.Instance.RegisteredHomeCreditCards.Single();

            // One call must remove the card from all four places checked below.
            Assert.True(TestHost.OnMain(() => CreditCardsManager.Instance.DeleteCreditCardFromEverywhere(listed)));

            Assert.Empty(GatewayCardIds(state));
            Assert.Empty(ServerCards());
            Assert.Empty(CachedCards());
            Assert.Empty(Device.Instance.RegisteredHomeCreditCards);
        }

        [Fact]
        public void ASecondCardWithTheSameNameIsCaught()
        {
            // CheckForDuplicateCardName reads the remote system's cache: the card is saved while roaming.
            StartLoggedIn(inSydney: true);
            Save("Work");

            Assert.True(CardUtils.CheckForDuplicateCardName("Work"));
            // The match is case-sensitive, so work does not clash with Work.
            Assert.False(CardUtils.CheckForDuplicateCardName("work"));
            Assert.False(CardUtils.CheckForDuplicateCardName("Home"));
        }

        [Fact]
        public void ASavedCardPastItsExpiryMonthShowsAsExpired()
        {
            StartLoggedIn();
            // A card saved for the current UTC month and year is not yet expired.
            Save("Work", month: DateTime.UtcNow.Month, year: DateTime.UtcNow.Year);
            Assert.False(CreditCardsManager.Instance.IsRegisteredCreditCardExpired());

            Save("Old", "5555555555554444", 1, 2020);
            Assert.True(CreditCardsManager.Instance.IsRegisteredCreditCardExpired());
            // Ordered by name, Old comes before Work, so the expiry flags read true then false.
            Assert.Equal(new[] { true, false }, CachedCards().OrderBy(c => c.CardName).Select(c => c.IsExpired));
        }

        [Fact]
        public void ACardFailingTheLuhnCheckIsRefusedWithTheGatewaysMessage()
        {
            var state = StartLoggedIn();

            // The failed save is reported through TestHost.CrashReports, whose output is searched
            // for the gateway's message.
            var reports = TestHost.CrashReports(() => Assert.False(Save("Work", "4111111111111112")));

            Assert.Contains("DalvaRixException: The card number is not valid.", reports);
            Assert.Empty(GatewayCardIds(state));
            Assert.Empty(CachedCards());
        }

        [Fact]
        public void ACardTheServerDoesNotTakeIsDeletedFromTheGatewayAgain()
        {
            // Roaming, the card is added on the global system, which is down.
            var state = StartLoggedIn(inSydney: true);
            // The host is closed only after log-in, so the log-in's loads succeed and only the
            // save's server call fails.
            Device.Instance.DefaultHostURL = TestHost.Closed;

            Assert.False(Save("Work"));

            // The entry is present but empty, which shows the card was registered at the gateway
            // and then deleted, rather than never sent.
            Assert.True(state.GatewayCards.ContainsKey("GC1001"));
            Assert.Empty(GatewayCardIds(state));
            // The cache holds only the global system's cards that the log-in loaded.
            Assert.Equal(new[] { "R1", "R2", "R3" }, CachedCards().Select(c => c.Identifier));
        }

        [Fact]
        public void LuhnCheckAndCardNames()
        {
            // Each character is turned into its digit by subtracting '0'.
            Func<string, int[]> digits = number => number.Select(c => c - '0').ToArray();
            Assert.True(CardUtils.LuhnCheck(digits("4111111111111111")));
            Assert.True(CardUtils.LuhnCheck(digits("79927398713")));
            // Worked Luhn trace for 4111111111111111, counting from the right: eight undoubled
            // ones give 8, seven doubled ones give 14 and the doubled 4 gives 8, for a total of
            // 30, divisible by 10; ending in 2 instead gives 31.
            Assert.False(CardUtils.LuhnCheck(digits("4111111111111112")));
            Assert.False(CardUtils.LuhnCheck(digits("79927398710")));
            Assert.Throws<ArgumentNullException>(() => CardUtils.LuhnCheck(null));

            var names = new[] { "Visa", "MasterCard", "American Express", "AmEx", "laser", "DinersClub", "JCB", "visa" };
            // Lowercase laser maps to LASER while lowercase visa gives Unknown, and both American
            // Express spellings give Amex.
            Assert.Equal(new[] { "VISA", "MC", "Amex", "Amex", "LASER", "DinersClub", "JCB", "Unknown" }, names.Select(CardMapper.MapCardNameForRealex));
        }
    }
}
