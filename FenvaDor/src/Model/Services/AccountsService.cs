/*
 * Each method builds its request payload and passes it to ServiceCall.Send with the account
 * controller constant and its own action constant, returning Send's task without awaiting it. The
 * location, callback and url go through unchanged. The two alternate-account calls share
 * AlternateAccountRequestData and turn the -1 defaults for city and fleet into null through
 * GivenOrNull.
 */
using System;
using System.Threading.Tasks;
using FenvaDor.Interfaces;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using static FenvaDor.Model.Constants.GlobalConstants;

namespace FenvaDor.Model.Services
{
    /// <summary>
    /// Account calls to api/Account.
    /// </summary>
    public class AccountsService : IAccountsService
    {
        /// <summary>
        /// AuthenticateAccount and GetAccountRequiredFields send the caller's AccountUserIdentifier
        /// unchanged; they differ only in the action constant and the response type.
        /// </summary>
        public Task<AppResponse<AuthenticateAccountResponseData>> AuthenticateAccount(GEOStatus geostatus, AccountUserIdentifier accountDetails, Action<Exception> callback, string url = "")
        {
            return ServiceCall.Send<AccountUserIdentifier, AuthenticateAccountResponseData>(WEBAPI_CONTROLLER_ACCOUNT, WEBAPI_ACTION_AUTHENTICATE, geostatus, accountDetails, callback, url);
        }

        public Task<AppResponse<GetAccountRequiredDetailsResponseData>> GetAccountRequiredFields(GEOStatus geostatus, AccountUserIdentifier accountDetails, Action<Exception> callback, string url = "")
        {
            return ServiceCall.Send<AccountUserIdentifier, GetAccountRequiredDetailsResponseData>(WEBAPI_CONTROLLER_ACCOUNT, WEBAPI_ACTION_GETREQUIREDDETAILS, geostatus, accountDetails, callback, url);
        }

        public Task<AppResponse<GetAlternateAccountTypeResultData>> GetAlternateAccountTypes(GEOStatus pickupLocation, Action<Exception> callback, string url = "", int cityID = -1, int fleetID = -1)
        {
            // With the defaults, cityID -1 and fleetID -1 give CityID null and FleetID null;
            // cityID 12 gives CityID 12.
            var data = new AlternateAccountRequestData { CityID = GivenOrNull(cityID), FleetID = GivenOrNull(fleetID) };
            return ServiceCall.Send<AlternateAccountRequestData, GetAlternateAccountTypeResultData>(WEBAPI_CONTROLLER_ACCOUNT, WEBAPI_ACTION_GET_ALTERNATE_ACCOUNT_TYPES, pickupLocation, data, callback, url);
        }

        public Task<AppResponse<GetAdvancedAccountInfoAlternateResultData>> GetAdvancedAccountInfoAlternate(GEOStatus pickupLocation, string accountName, string[][] requiredFields, Action<Exception> callback, string url = "", int cityID = -1, int fleetID = -1)
        {
            // Uses the same request type as GetAlternateAccountTypes, adding the account name and
            // the required-field array, which is passed by reference.
            var data = new AlternateAccountRequestData { CityID = GivenOrNull(cityID), FleetID = GivenOrNull(fleetID), AccountName = accountName, RequiredFields = requiredFields };
            return ServiceCall.Send<AlternateAccountRequestData, GetAdvancedAccountInfoAlternateResultData>(WEBAPI_CONTROLLER_ACCOUNT, WEBAPI_ACTION_GET_ADVANCED_ACCOUNT_INFO_ALTERNATE, pickupLocation, data, callback, url);
        }

        /// <summary>
        /// -1 stands for "not given".
        /// </summary>
        private static int? GivenOrNull(int id)
        {
            // Only -1 maps to null; other values, 0 and -2 included, are sent unchanged.
            return id == -1 ? (int?)null : id;
        }
    }
}
