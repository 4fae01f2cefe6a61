/*
 * Every method builds the data for one server action and returns ServiceCall.Send's task
 * unawaited. All of them therefore share its location stamping, its single resend when
 * Utils.CheckResponseHeader asks, and its null result when an exception is thrown. Methods that
 * take a callback report exceptions to it. VerifyCustomer, ResendVerification and
 * CancelRegistration pass null, so for them a failure is only a null response. The three plain
 * reads (defaults, details, account details) send no payload: TData is object and the data is
 * null.
 */
using System;
using System.Threading.Tasks;
using FenvaDor.Interfaces;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using FenvaDor.Utilities;
using static FenvaDor.Model.Constants.GlobalConstants;

namespace FenvaDor.Model.Services
{
    /// <summary>
    /// Registration and verification go to api/Registration/, the customer's own data to
    /// api/Customer/.
    /// </summary>
    public class UserService : IUserService
    {
        /// <summary>
        /// The callback is optional here, unlike most methods in this class; left null, a failed
        /// registration gives only a null response.
        /// </summary>
        public Task<AppResponse<RegisterCustomerResponseData>> RegisterUserAsync(CustomerDetailsMain customerDetails, string password, GEOStatus geostatus, Action<Exception> callback = null)
        {
            // Besides the customer and the password, the request carries app details and system
            // group details that Utils builds at call time.
            var data = new RegisterCustomerRequestData
            {
                AppDetails = Utils.CreateAppDetails(),
                GroupDetails = Utils.GetSystemGroupDetails(),
                Customer = customerDetails,
                Password = password
            };
            // The url is fixed to the empty string, so ServiceCall always sends registration to
            // Device.Instance.DefaultHostURL and callers cannot direct it elsewhere.
            return ServiceCall.Send<RegisterCustomerRequestData, RegisterCustomerResponseData>(WEBAPI_CONTROLLER_REGISTRATION, WEBAPI_ACTION_REGISTERCUSTOMER, geostatus, data, callback, "");
        }

        public Task<AppResponse<GetFavouritesResponseData>> GetFavouriteLocationsAsync(GEOStatus location, string favouritesDataStamp, Action<Exception> callback, string url = "")
        {
            // The data stamp is sent unchanged in a DataStampRequestData; this method does not
            // read or store it.
            return ServiceCall.Send<DataStampRequestData, GetFavouritesResponseData>(WEBAPI_CONTROLLER_CUSTOMER, WEBAPI_ACTION_GETFAVOURITES, location, new DataStampRequestData { DataStamp = favouritesDataStamp }, callback, url);
        }

        public Task<AppResponse<DeleteFavouriteResponseData>> DeleteFavouriteAsync(GEOStatus location, string favouriteIdentifier, Action<Exception> callback, string url = "")
        {
            // Deletion sends a new FavouriteLocation that carries only the Identifier; all its
            // other fields keep their defaults.
            return ServiceCall.Send<FavouriteLocation, DeleteFavouriteResponseData>(WEBAPI_CONTROLLER_CUSTOMER, WEBAPI_ACTION_DELETEFAVOURITE, location, new FavouriteLocation { Identifier = favouriteIdentifier }, callback, url);
        }

        public Task<AppResponse<AddFavouriteResponseData>> AddFavouriteAsync(GEOStatus location, FavouriteLocation favourite, Action<Exception> callback, string url = "")
        {
            // The caller's FavouriteLocation object itself becomes the request data.
            return ServiceCall.Send<FavouriteLocation, AddFavouriteResponseData>(WEBAPI_CONTROLLER_CUSTOMER, WEBAPI_ACTION_ADDFAVOURITE, location, favourite, callback, url);
        }

        public Task<AppResponse<UpdateFavouriteResponseData>> UpdateFavouriteAsync(GEOStatus location, FavouriteLocation favourite, Action<Exception> callback, string url = "")
        {
            // Same payload as AddFavouriteAsync; only the action name and the response type
            // differ.
            return ServiceCall.Send<FavouriteLocation, UpdateFavouriteResponseData>(WEBAPI_CONTROLLER_CUSTOMER, WEBAPI_ACTION_UPDATEFAVOURITE, location, favourite, callback, url);
        }

        public Task<AppResponse<ChangeCustomerDefaultsResponseData>> ModifyDefaultsAsync(GEOStatus location, CustomerBookingDefaults defaults, GetAccountDetailsResponseData account, Action<Exception> callback, string url = "")
        {
            // The ?. gives a null Account when account is null, so the request is still built
            // rather than throwing.
            var data = new ChangeCustomerDefaultsRequestData { BookingDefaults = defaults, Account = account?.Account };
            return ServiceCall.Send<ChangeCustomerDefaultsRequestData, ChangeCustomerDefaultsResponseData>(WEBAPI_CONTROLLER_CUSTOMER, WEBAPI_ACTION_CHANGEDEFAULTS, location, data, callback, url);
        }

        public Task<AppResponse<GetCustomerDefaultsResponseData>> GetUserDefaultsAsync(GEOStatus location, Action<Exception> callback, string url = "")
        {
            // There is no body to send, so TData is object and the data is null; the location
            // still stamps the request.
            return ServiceCall.Send<object, GetCustomerDefaultsResponseData>(WEBAPI_CONTROLLER_CUSTOMER, WEBAPI_ACTION_GETDEFAULTS, location, null, callback, url);
        }

        public Task<AppResponse<GetCustomerDetailsResponseData>> GetUserDetailsAsync(GEOStatus location, Action<Exception> callback, string url = "")
        {
            // A null-data read like GetUserDefaultsAsync; only the action differs.
            return ServiceCall.Send<object, GetCustomerDetailsResponseData>(WEBAPI_CONTROLLER_CUSTOMER, WEBAPI_ACTION_GETDETAILS, location, null, callback, url);
        }

        public Task<AppResponse<ChangeCustomerDetailsResponseData>> ModifyUserDetailsAsync(GEOStatus location, CustomerDetails newDetails, Action<Exception> callback, string url = "")
        {
            // The CustomerDetails object is sent as given, with no copy or check made here.
            return ServiceCall.Send<CustomerDetails, ChangeCustomerDetailsResponseData>(WEBAPI_CONTROLLER_CUSTOMER, WEBAPI_ACTION_CHANGEDETAILS, location, newDetails, callback, url);
        }

        public Task<AppResponse<ChangePasswordResponseData>> ChangeUserPasswordAsync(GEOStatus location, string username, string oldPassword, string newPassword, Action<Exception> callback, string url = "")
        {
            // The current password goes in Password and the replacement in NewPassword, with the
            // username alongside.
            var data = new ChangePasswordRequestData { UserName = username, Password = oldPassword, NewPassword = newPassword };
            return ServiceCall.Send<ChangePasswordRequestData, ChangePasswordResponseData>(WEBAPI_CONTROLLER_CUSTOMER, WEBAPI_ACTION_CHANGEPASSWORD, location, data, callback, url);
        }

        public Task<AppResponse<SendForgottenPasswordEmailResponseData>> RequestForgottenPassword(GEOStatus location, string email, Action<Exception> callback, string url = "")
        {
            // Only the email is sent.
            return ServiceCall.Send<ForgottenPasswordRequestData, SendForgottenPasswordEmailResponseData>(WEBAPI_CONTROLLER_CUSTOMER, WEBAPI_ACTION_FORGOTPASSWORD, location, new ForgottenPasswordRequestData { Email = email }, callback, url);
        }

        public Task<AppResponse<GetAccountDetailsResponseData>> GetAccountDetails(GEOStatus location, Action<Exception> callback, string url = "")
        {
            // Another null-data read, on the account-details action.
            return ServiceCall.Send<object, GetAccountDetailsResponseData>(WEBAPI_CONTROLLER_CUSTOMER, WEBAPI_ACTION_GETACCOUNTDETAILS, location, null, callback, url);
        }

        public Task<AppResponse<ChangeAccountDetailsResponseData>> ChangeAccountDetailsAsync(GEOStatus location, AccountDetails account, Action<Exception> callback, string url = "")
        {
            // The AccountDetails object itself is the payload.
            return ServiceCall.Send<AccountDetails, ChangeAccountDetailsResponseData>(WEBAPI_CONTROLLER_CUSTOMER, WEBAPI_ACTION_CHANGEACCOUNTDETAILS, location, account, callback, url);
        }

        public Task<AppResponse<VerifyCustomerResponseData>> VerifyCustomer(GEOStatus location, string verificationCode = "", string email = "", string url = "")
        {
            // Both values default to empty strings, so a call that gives neither sends empty Email
            // and VerificationCode rather than nulls.
            var data = new CustomerVerificationRequestData { Email = email, VerificationCode = verificationCode };
            // This goes to the registration controller, not the customer one, and passes no
            // callback.
            return ServiceCall.Send<CustomerVerificationRequestData, VerifyCustomerResponseData>(WEBAPI_CONTROLLER_REGISTRATION, WEBAPI_VERIFY_CUSTOMER, location, data, null, url);
        }

        public Task<AppResponse<ResendVerificationResponseData>> ResendVerification(GEOStatus location, string email, string url = "")
        {
            // Reuses CustomerVerificationRequestData with only Email set; VerificationCode and
            // UserID keep their defaults.
            return ServiceCall.Send<CustomerVerificationRequestData, ResendVerificationResponseData>(WEBAPI_CONTROLLER_REGISTRATION, WEBAPI_RESEND_SMS, location, new CustomerVerificationRequestData { Email = email }, null, url);
        }

        public Task<AppResponse<CancelRegistrationResponseData>> CancelRegistration(GEOStatus location, string email, string userId, string url = "")
        {
            // Sets Email and UserID but leaves VerificationCode at its default.
            var data = new CustomerVerificationRequestData { Email = email, UserID = userId };
            return ServiceCall.Send<CustomerVerificationRequestData, CancelRegistrationResponseData>(WEBAPI_CONTROLLER_REGISTRATION, WEBAPI_CANCEL_REGISTRATION, location, data, null, url);
        }
    }
}
