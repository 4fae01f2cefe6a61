/*
 * Declares customer account operations: registration and verification, favourite locations,
 * booking defaults, user and account details, password change and forgotten-password requests.
 * Each call is asynchronous, takes the caller's GEOStatus and returns an AppResponse around a
 * typed payload; most also accept an exception callback and an optional URL defaulting to empty.
 */
namespace FenvaDor.Interfaces
{
    using Model.Entities;
    using Model.Responses;
    using Model.Requests;

    using System;
    using System.Net.Http;
    using System.Threading.Tasks;

    public interface IUserService
    {
        /// <summary>
        /// The password is passed separately from the customer details, the exception callback
        /// defaults to null, and there is no URL parameter.
        /// </summary>
        Task<AppResponse<RegisterCustomerResponseData>> RegisterUserAsync(CustomerDetailsMain customerDetails, string password, GEOStatus geostatus, Action<Exception> callback = null);

        /// <summary>
        /// The favourites data stamp is passed along with the location.
        /// </summary>
        Task<AppResponse<GetFavouritesResponseData>> GetFavouriteLocationsAsync(GEOStatus location, string favouritesDataStamp, Action<Exception> callback, string url = "");

        Task<AppResponse<DeleteFavouriteResponseData>> DeleteFavouriteAsync(GEOStatus location, string favouriteIdentifier, Action<Exception> callback, string url = "");

        Task<AppResponse<AddFavouriteResponseData>> AddFavouriteAsync(GEOStatus location, FavouriteLocation favourite, Action<Exception> callback, string url = "");

        Task<AppResponse<UpdateFavouriteResponseData>> UpdateFavouriteAsync(GEOStatus location, FavouriteLocation favourite, Action<Exception> callback, string url = "");

        /// <summary>
        /// Changing defaults also takes the current account details response alongside the new
        /// defaults.
        /// </summary>
        Task<AppResponse<ChangeCustomerDefaultsResponseData>> ModifyDefaultsAsync(GEOStatus location, CustomerBookingDefaults defaults, GetAccountDetailsResponseData account, Action<Exception> callback, string url = "");

        Task<AppResponse<GetCustomerDefaultsResponseData>> GetUserDefaultsAsync(GEOStatus location, Action<Exception> callback, string url = "");

        Task<AppResponse<GetCustomerDetailsResponseData>> GetUserDetailsAsync(GEOStatus location, Action<Exception> callback, string url = "");

        Task<AppResponse<ChangeCustomerDetailsResponseData>> ModifyUserDetailsAsync(GEOStatus location, CustomerDetails newDetails, Action<Exception> callback, string url = "");

        /// <summary>
        /// Takes the username together with both the old and new passwords.
        /// </summary>
        Task<AppResponse<ChangePasswordResponseData>> ChangeUserPasswordAsync (GEOStatus location, string username, string oldPassword, string newPassword, Action<Exception> callback, string url = "");

        Task<AppResponse<SendForgottenPasswordEmailResponseData>> RequestForgottenPassword(GEOStatus location, string email, Action<Exception> callback, string url = "");

        Task<AppResponse<GetAccountDetailsResponseData>> GetAccountDetails (GEOStatus location, Action<Exception> callback, string url = "");

        Task<AppResponse<ChangeAccountDetailsResponseData>> ChangeAccountDetailsAsync (GEOStatus location, AccountDetails account, Action<Exception> callback, string url = "");

		/// <summary>
		/// Verification code and email both default to empty strings; this and the next two calls
		/// take no exception callback.
		/// </summary>
		Task<AppResponse<VerifyCustomerResponseData>> VerifyCustomer(GEOStatus location, string verificationCode = "", string email = "", string url = "");

		Task<AppResponse<ResendVerificationResponseData>> ResendVerification(GEOStatus location, string email, string url = "");

		/// <summary>
		/// Identifies the registration by both email and user identifier.
		/// </summary>
		Task<AppResponse<CancelRegistrationResponseData>> CancelRegistration(GEOStatus location, string email, string userId, string url = "");
    }
}
