// Part of the backend stand-in (see Program.cs): the state of customers' own data, accounts,
// promotions and the app's configuration, seeded from seed.json, and what the stand-in "sends"
// (verification codes, password emails), held for tests and manual runs to read.

using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;

namespace Backend
{
    /// <summary>A customer's booking defaults, account, favourites, promo codes and payback credit.</summary>
    public class SeedCustomerData
    {
        public CustomerBookingDefaults BookingDefaults { get; set; }
        public AccountDetails Account { get; set; }
        public List<FavouriteLocation> Favourites { get; set; } = new List<FavouriteLocation>();
        public List<CustomerPromocode> PromoCodes { get; set; } = new List<CustomerPromocode>();
        public string PaybackCredit { get; set; }
    }

    /// <summary>An account with its PINs and what booking on it requires.</summary>
    public class SeedAccount : AccountUserIdentifier
    {
        public GetAccountRequiredDetailsResponseData Requirements { get; set; }
    }

    /// <summary>An alternate account type and the fleet that offers it.</summary>
    public class SeedAlternateAccountType : AlternateAccountType
    {
        public int FleetID { get; set; }
    }

    public class SentVerification
    {
        public string Email { get; set; }
        public string Code { get; set; }
    }

    public class AppRating
    {
        public string CustomerID { get; set; }
        public int Rating { get; set; }
        public string Comments { get; set; }
    }

    public class RidePayBooking
    {
        public string CustomerID { get; set; }
        public string CarInfo { get; set; }
        public string CardIdentifier { get; set; }
        public string PromoCode { get; set; }
    }

    public partial class Seed
    {
        /// <summary>Keyed by CustomerID.</summary>
        public Dictionary<string, SeedCustomerData> CustomerData { get; set; } = new Dictionary<string, SeedCustomerData>();
        public List<SeedAccount> Accounts { get; set; } = new List<SeedAccount>();
        public List<SeedAlternateAccountType> AlternateAccountTypes { get; set; } = new List<SeedAlternateAccountType>();
        public PromotionCampaignDetails PromotionCampaign { get; set; }
        public List<PromoCode> BookingPromoCodes { get; set; } = new List<PromoCode>();
        public ConfigurationResponseData HomeSystemConfiguration { get; set; }
        public List<ServiceProviderDetails> ServiceProviders { get; set; } = new List<ServiceProviderDetails>();
        /// <summary>Each driver's photo (base64), keyed by driver identifier.</summary>
        public Dictionary<string, string> DriverPhotos { get; set; } = new Dictionary<string, string>();
    }

    public partial class BackendState
    {
        public List<SentVerification> SentVerifications { get; private set; } = new List<SentVerification>();
        public List<string> SentPasswordEmails { get; private set; } = new List<string>();
        public List<AppRating> AppRatings { get; } = new List<AppRating>();
        public List<RidePayBooking> RidePayBookings { get; } = new List<RidePayBooking>();
        /// <summary>The number of the last customer registered here (the home state's counts for both systems).</summary>
        public int LastCustomerNumber { get; set; }

        public SeedCustomerData DataOf(SeedCustomer customer)
        {
            SeedCustomerData data;
            if (!Seed.CustomerData.TryGetValue(customer.Customer.CustomerID, out data))
            {
                data = Seed.CustomerData[customer.Customer.CustomerID] = new SeedCustomerData();
            }
            return data;
        }

        public SeedCustomer CustomerByEmail(string email)
        {
            return Seed.Customers.FirstOrDefault(c => string.Equals(c.Customer.Email, email, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Sends (records) a new verification code for the email.</summary>
        public void SendVerification(string email)
        {
            SentVerifications.Add(new SentVerification { Email = email, Code = Random.Shared.Next(1000, 10000).ToString() });
        }

        public string LastVerificationCode(string email)
        {
            return SentVerifications.LastOrDefault(v => string.Equals(v.Email, email, StringComparison.OrdinalIgnoreCase))?.Code;
        }
    }
}
