// Part of the backend stand-in (see Program.cs): api/Account.

using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;

namespace Backend
{
    public static class AccountRoutes
    {
        public static void Map(IEndpointRouteBuilder app, BackendState state)
        {
            Api.Call<AccountUserIdentifier, AuthenticateAccountResponseData>(app, state, "/{group}/api/Account/Authenticate", (request, customer, __) =>
            {
                if (Find(state, request.Data) == null)
                {
                    return Api.Fail<AuthenticateAccountResponseData>("Account " + request.Data?.AccountNumber + " is not known.");
                }
                return Api.Ok(new AuthenticateAccountResponseData { Authenticated = Authenticates(state, request.Data) });
            });

            Api.Call<AccountUserIdentifier, GetAccountRequiredDetailsResponseData>(app, state, "/{group}/api/Account/GetRequiredDetails", (request, customer, __) =>
            {
                var account = Find(state, request.Data);
                if (account == null)
                {
                    return Api.Fail<GetAccountRequiredDetailsResponseData>("Account " + request.Data?.AccountNumber + " is not known.");
                }
                account.Requirements.AccountNumber = account.AccountNumber;
                return Api.Ok(account.Requirements);
            });

            Api.Call<AlternateAccountRequestData, GetAlternateAccountTypeResultData>(app, state, "/{group}/api/Account/GetAlternateTypes", (request, customer, __) =>
                Api.Ok(new GetAlternateAccountTypeResultData
                {
                    AlternateAccounts = state.Seed.AlternateAccountTypes.Where(t => request.Data?.FleetID == null || t.FleetID == request.Data.FleetID).ToArray<AlternateAccountType>()
                }));

            Api.Call<AlternateAccountRequestData, GetAdvancedAccountInfoAlternateResultData>(app, state, "/{group}/api/Account/GetAdvancedAccountInfoAlternate", (request, customer, __) =>
            {
                if (!state.Seed.AlternateAccountTypes.Any(t => t.Name == request.Data?.AccountName))
                {
                    return Api.Fail<GetAdvancedAccountInfoAlternateResultData>("Alternate account " + request.Data?.AccountName + " is not known.");
                }
                return Api.Ok(new GetAdvancedAccountInfoAlternateResultData());
            });
        }

        /// <summary>
        /// True when the account is known, active and not suspended, and each PIN or user number
        /// it requires matches.
        /// </summary>
        public static bool Authenticates(BackendState state, AccountUserIdentifier identifier)
        {
            var account = Find(state, identifier);
            var rules = account?.Requirements;
            return rules != null && rules.Active && !rules.Suspended
                   && (!rules.AccountPinRequired || account.AccountPIN == identifier.AccountPIN)
                   && (!rules.UserNumberRequired || account.UserNumber == identifier.UserNumber)
                   && (!rules.UserPinRequired || account.UserPIN == identifier.UserPIN);
        }

        private static SeedAccount Find(BackendState state, AccountUserIdentifier identifier)
        {
            return state.Seed.Accounts.FirstOrDefault(a => a.AccountNumber == identifier?.AccountNumber);
        }
    }
}
