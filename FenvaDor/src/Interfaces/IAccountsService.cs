/*
 * Declares account operations: authenticating an account user, fetching its required fields, and
 * listing or querying alternate account types. Each call is asynchronous and takes a GEOStatus, an
 * exception callback and an optional URL that defaults to empty.
 */
namespace FenvaDor.Interfaces
{
    using System;
    using System.Net.Http;
    using System.Threading.Tasks;
    using FenvaDor.Model.Entities;
    using Model.Responses;

    public interface IAccountsService
    {
        Task<AppResponse<AuthenticateAccountResponseData>> AuthenticateAccount (GEOStatus geostatus, AccountUserIdentifier accountDetails, Action<Exception> callback, string url = "");

        Task<AppResponse<GetAccountRequiredDetailsResponseData>> GetAccountRequiredFields (GEOStatus geostatus, AccountUserIdentifier accountDetails, Action<Exception> callback, string url = "");

		/// <summary>
		/// cityID and fleetID default to -1 when the caller does not supply them.
		/// </summary>
		Task<AppResponse<GetAlternateAccountTypeResultData>> GetAlternateAccountTypes (GEOStatus pickupLocation, Action<Exception> callback, string url = "", int cityID = -1, int fleetID = -1);

		/// <summary>
		/// The required fields travel as a jagged string array next to the alternate account name.
		/// </summary>
		Task<AppResponse<GetAdvancedAccountInfoAlternateResultData>> GetAdvancedAccountInfoAlternate (GEOStatus pickupLocation, string accountName, string[][] requiredFields, Action<Exception> callback, string url = "", int cityID = -1, int fleetID = -1);
    }
}
