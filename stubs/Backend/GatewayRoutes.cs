// Part of the backend stand-in (see Program.cs): the payment gateway, at {BaseUrl}/gateway. Calls
// are form-data posts signed with a partner's credentials (a seeded gateway's user name and
// password); answers are JSON, a refusal carries its message in a JSONErrors body.

using FenvaDor.CreditCardRegistration.Dalvarix;
using Newtonsoft.Json;

namespace Backend
{
    public static class GatewayRoutes
    {
        public static void Map(IEndpointRouteBuilder app, BackendState state)
        {
            Post(app, state, "/gateway/customer/card", form =>
            {
                string number = form["cardNumber"];
                if (!PassesLuhn(number))
                {
                    return Error(400, "The card number is not valid.");
                }
                var card = new CustomerCardDetails
                {
                    custId = form["custId"],
                    cardId = Guid.NewGuid().ToString("N"),
                    cardName = form["cardName"],
                    cardNumber = new string('*', number.Length - 4) + number.Substring(number.Length - 4),
                    cardExpiry = form["cardExpiry"],
                    cardType = form["cardClass"]
                };
                Cards(state, card.custId).Add(card);
                return Api.Json(card);
            });

            Post(app, state, "/gateway/customer/card/delete", form =>
            {
                if (Cards(state, form["custId"]).RemoveAll(c => c.cardId == form["cardId"]) == 0)
                {
                    return Error(404, "The customer has no such card.");
                }
                return Api.Json(new MessageResponse { message = "The card was deleted." });
            });
        }

        private static void Post(IEndpointRouteBuilder app, BackendState state, string pattern, Func<IFormCollection, IResult> handler)
        {
            app.MapPost(pattern, async (HttpContext context) =>
            {
                var form = await context.Request.ReadFormAsync();
                lock (state.Home)
                {
                    var headers = context.Request.Headers;
                    if (!state.Seed.PaymentGateways.Any(g => g.UserName == headers["Partnerid"] && g.Password == headers["Partnerauth"]))
                    {
                        return Error(401, "Unknown partner.");
                    }
                    if (string.IsNullOrEmpty(form["custId"]))
                    {
                        return Error(400, "A customer id is required.");
                    }
                    return handler(form);
                }
            });
        }

        private static List<CustomerCardDetails> Cards(BackendState state, string customerId)
        {
            if (!state.GatewayCards.ContainsKey(customerId))
            {
                state.GatewayCards[customerId] = new List<CustomerCardDetails>();
            }
            return state.GatewayCards[customerId];
        }

        private static IResult Error(int status, string message)
        {
            return Results.Text(JsonConvert.SerializeObject(new JSONErrors { Message = message }), "application/json", statusCode: status);
        }

        /// <summary>
        /// The Luhn check: from the rightmost digit, every second digit is doubled (less 9 when
        /// over 9), and the sum must be a multiple of 10.
        /// </summary>
        private static bool PassesLuhn(string number)
        {
            if (string.IsNullOrEmpty(number) || number.Length < 12 || !number.All(char.IsDigit))
            {
                return false;
            }
            var sum = 0;
            for (var i = 0; i < number.Length; i++)
            {
                var digit = number[number.Length - 1 - i] - '0';
                sum += i % 2 == 0 ? digit : (digit * 2 > 9 ? digit * 2 - 9 : digit * 2);
            }
            return sum % 10 == 0;
        }
    }
}
