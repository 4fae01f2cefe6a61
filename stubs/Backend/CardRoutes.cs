// Part of the backend stand-in (see Program.cs): api/CreditCard/.

using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;

namespace Backend
{
    public static class CardRoutes
    {
        public static void Map(IEndpointRouteBuilder app, BackendState state)
        {
            Api.Call<object, GetCreditCardsResponseData>(app, state, "/{group}/api/CreditCard/Get", (request, customer, _) =>
            {
                return Api.Ok(new GetCreditCardsResponseData { RegisteredCards = CardsOf(state, customer) });
            });

            Api.Call<AddRegisteredCreditCardRequestData, AddRegisteredCreditCardResponseData>(app, state, "/{group}/api/CreditCard/Add", (request, customer, _) =>
            {
                var card = request.Data.Registration;
                card.Identifier = "CC" + Guid.NewGuid().ToString("N").Substring(0, 8);
                card.MaskedCardNumber = card.MaskedCardNumber ?? request.Data.Details?.MaskedCardNumber;
                card.CardPaymentGatewayActive = state.Seed.PaymentGateways.Any(g => g.Identifier == card.ProviderIdentifier && g.IsActive);
                state.Cards.Add(new SeedCard { CustomerID = customer.Customer.CustomerID, Card = card, Details = request.Data.Details });
                return Api.Ok(new AddRegisteredCreditCardResponseData { RegisteredCards = CardsOf(state, customer) });
            });

            Api.Call<RemoveCreditCardRequestData, RemoveCreditCardResponseData>(app, state, "/{group}/api/CreditCard/Remove", (request, customer, _) =>
            {
                var removed = state.Cards.RemoveAll(c => c.CustomerID == customer.Customer.CustomerID && c.Card.Identifier == request.Data?.Registration?.Identifier);
                return removed == 0 ? Api.Fail<RemoveCreditCardResponseData>("The card is not registered.") : Api.Ok(new RemoveCreditCardResponseData());
            });
        }

        private static FenvaDor.Model.Entities.CreditCardSchedule[] CardsOf(BackendState state, SeedCustomer customer)
        {
            return state.Cards.Where(c => c.CustomerID == customer.Customer.CustomerID).Select(c => c.Card).ToArray();
        }
    }
}
