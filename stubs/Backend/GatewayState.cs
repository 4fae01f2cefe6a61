// Part of the backend stand-in (see Program.cs): the payment gateway's state.

using FenvaDor.CreditCardRegistration.Dalvarix;

namespace Backend
{
    public partial class BackendState
    {
        private Dictionary<string, List<CustomerCardDetails>> _gatewayCards;

        /// <summary>
        /// The cards the gateway keeps, by the gateway's customer id (custId), starting with the
        /// seeded cards: each kept under its registered card id (RCCI).
        /// </summary>
        public Dictionary<string, List<CustomerCardDetails>> GatewayCards
        {
            get
            {
                return _gatewayCards ?? (_gatewayCards = Seed.Cards
                    .GroupBy(c => Seed.Customers.Single(s => s.Customer.CustomerID == c.CustomerID).Customer.CreditCardCustomerID)
                    .ToDictionary(g => g.Key, g => g.Select(c => new CustomerCardDetails
                    {
                        custId = g.Key,
                        cardId = c.Card.RCCI,
                        cardName = c.Card.CardName,
                        cardExpiry = string.Format("{0:00}/{1:00}", c.Card.ExpiryMonth, c.Card.ExpiryYear % 100)
                    }).ToList()));
            }
        }
    }
}
