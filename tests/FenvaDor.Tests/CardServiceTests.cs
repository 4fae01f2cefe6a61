using System.Linq;
using FenvaDor.Droid;
using FenvaDor.Model.Entities;
using Xunit;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Tests
{
    public class CardServiceTests
    {
        [Fact]
        public void TheCustomersCardsAreListedAddedAndRemoved()
        {
            TestHost.Start();
            SessionTests.LogIn();
            var location = Device.Instance.LastKnownLocation;

            var listed = TestHost.OnMain(() => App.CreditCardRegistrationService.GetCreditCardDetails(location, null)).Data.RegisteredCards;
            Assert.Equal("CC1001", listed.Single().Identifier);

            var details = new CreditCardDetails { CardType = "VISA", MaskedCardNumber = "411111******1111", ExpiryMonth = 4, ExpiryYear = 2031 };
            var schedule = new CreditCardSchedule { CardName = "Work", RCCI = "rcci-new", ProviderIdentifier = "PG1", ProviderGlobalIdentifier = "gateway-1" };
            var added = TestHost.OnMain(() => App.CreditCardRegistrationService.AddCreditCardAsync(location, details, schedule, null)).Data.RegisteredCards;
            var card = added.Single(c => c.RCCI == "rcci-new");
            Assert.Equal(2, added.Length);
            Assert.Equal(("Work", "411111******1111"), (card.CardName, card.MaskedCardNumber));

            Assert.True(TestHost.OnMain(() => App.CreditCardRegistrationService.RemoveCreditCard(location, card, null)).Header.Success);
            Assert.Equal("CC1001", TestHost.OnMain(() => App.CreditCardRegistrationService.GetCreditCardDetails(location, null)).Data.RegisteredCards.Single().Identifier);
            var again = TestHost.OnMain(() => App.CreditCardRegistrationService.RemoveCreditCard(location, card, null));
            Assert.Equal("The card is not registered.", again.Header.ErrorText);
        }

        [Fact]
        public void GatewaySettingsPointAtTheGatewayAndAnUnknownGatewayHasNone()
        {
            TestHost.Start();
            SessionTests.LogIn();

            var settings = TestHost.OnMain(() => App.CreditCardRegistrationService.GetPaymentGatewaySettingsAsync(Device.Instance.LastKnownLocation, "PG1", null)).Data.Settings;

            Assert.Equal(("gateway-1", "M100"), (settings.GlobalIdentifier, settings.MerchantGroupId));
            Assert.Equal(TestHost.Backend.BaseUrl + "/gateway", new EncryptionLogic().Decrypt(settings.Url));
            Assert.Null(TestHost.OnMain(() => App.CreditCardRegistrationService.GetPaymentGatewaySettingsAsync(Device.Instance.LastKnownLocation, "PG9", null)).Data.Settings);
        }
    }
}
