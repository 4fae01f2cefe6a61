/*
 * Sends session-level calls to the api/AppSession/ route: password login, OAuth login,
 * push-notification registration and logout. Each one builds a location-stamped AppRequest, fills
 * its Data and posts it to DefaultHostURL. Unlike the credit-card calls, the response header is
 * not checked and the request is never resent. Every exception is caught and passed to the
 * optional callback. Login, ConfigurePushNotifications and OpenAuthLogin then return null, while
 * LogOut returns a built failure response, so a failed logout still yields a header to inspect.
 */
using FenvaDor.Interfaces;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Requests;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using MobileCommunications;
using MobileCommunications.Constants;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Model.Services
{
    public class SessionService : ISessionService
    {
        /// <summary>
        /// Adds app details and system group details from Utils to the credentials. With a null
        /// callback a failure is silent and shows only as the null result.
        /// </summary>
        public async Task<AppResponse<LoginResponseData>> Login(string username, string password, GEOStatus geostatus, Action<Exception> callback = null)
        {
            try
            {
                // Prepare the request data
                AppRequest<LoginRequestData> request = Utils.CreateAppRequest<LoginRequestData>(geostatus);
                request.Data = new LoginRequestData()
                {
                    AppDetails = Utils.CreateAppDetails(),
                    Password = password,
                    UserName = username,
                    GroupDetails = Utils.GetSystemGroupDetails()
                };

                // Make the request to the WEB API to get the response data
                var service = new RestClient<AppRequest<LoginRequestData>, AppResponse<LoginResponseData>>(Device.Instance.DefaultHostURL, Device.Instance.SystemGroup, "api/AppSession/");
                // DefaultHostURL serves both as the client base and as the request url, so these
                // session calls cannot be pointed at another host.
                return await service.ProcessRequest(Device.Instance.DefaultHostURL, HttpConstants.RequestType.POST, request, "Login");

            }
            catch (Exception ex)
            {
                // Catching Exception swallows any failure, timeouts included; nothing is rethrown,
                // and the callback is the only channel for the error.
                if (callback != null)
                    callback(ex);
            }
            return null;
        }

        /// <summary>
        /// Registers the given device ID for push. Instruction, environment and target are fixed to
        /// Register, Production and Android, so this path cannot unregister or choose another
        /// target.
        /// </summary>
        public async Task<AppResponse<ConfigurePushNotificationsResponseData>> ConfigurePushNotifications(string gCMDeviceID, GEOStatus geostatus, Action<Exception> callback = null)
        {
            try
            {
                // Prepare the request data
                AppRequest<ConfigurePushNotificationsRequestData> request = Utils.CreateAppRequest<ConfigurePushNotificationsRequestData>(geostatus);
                request.Data = new ConfigurePushNotificationsRequestData()
                {
                    Context = gCMDeviceID,
                    Instruction = PushNotificationInstruction.Register,
                    PushEnvironment = PushEnvironment.Production,
                    PushTarget = PushTarget.Android
                };

                // Make the request to the WEB API to get the response data
                var service = new RestClient<AppRequest<ConfigurePushNotificationsRequestData>, AppResponse<ConfigurePushNotificationsResponseData>>(Device.Instance.DefaultHostURL, Device.Instance.SystemGroup, "api/AppSession/");
                return await service.ProcessRequest(Device.Instance.DefaultHostURL, HttpConstants.RequestType.POST, request, "ConfigurePushNotifications");

            }
            catch (Exception ex)
            {
                if (callback != null)
                    callback(ex);
            }

            return null;
        }

        /// <summary>
        /// Logs in a customer who was identified by an external OAuth provider. A null
        /// customerDetails throws inside the try, so it reaches the callback and the method returns
        /// null.
        /// </summary>
        public async Task<AppResponse<OpenAuthLoginResponseData>> OpenAuthLogin(CustomerDetails customerDetails, GEOStatus geostatus, Action<Exception> callback = null)
        {
            try
            {
                // Prepare the request data
                AppRequest<OpenAuthLoginRequestData> request = Utils.CreateAppRequest<OpenAuthLoginRequestData>(geostatus);

                // Copies only the contact and provider fields into a new CustomerDetailsMain and
                // flags it as an OpenAuth customer; any other data on customerDetails is not sent.
                CustomerDetailsMain newCustomerDetails = new CustomerDetailsMain()
                {
                    Email = customerDetails.Email,
                    FirstName = customerDetails.FirstName,
                    LastName = customerDetails.LastName,
                    ContactNumber = customerDetails.ContactNumber,
                    IsOpenAuthCustomer = true,
                    OAuthProviderType = customerDetails.OAuthProviderType,
                    OAuthProviderUserID = customerDetails.OAuthProviderUserID
                };

                // Password and PromoCode are sent as empty strings rather than left null.
                request.Data = new OpenAuthLoginRequestData()
                {
                    AppDetails = Utils.CreateAppDetails(),
                    Customer = newCustomerDetails,
                    Password = string.Empty,
                    GroupDetails = Utils.GetSystemGroupDetails(),
                    PromoCode = string.Empty
                    
                };

                // Make the request to the WEB API to get the response data
                var service = new RestClient<AppRequest<OpenAuthLoginRequestData>, AppResponse<OpenAuthLoginResponseData>>(Device.Instance.DefaultHostURL, Device.Instance.SystemGroup, "api/AppSession/");
                return await service.ProcessRequest(Device.Instance.DefaultHostURL, HttpConstants.RequestType.POST, request, "OpenAuthLogin");
            }
            catch (Exception ex)
            {
                if (callback != null)
                    callback(ex);
            }

            return null;
        }

        /// <summary>
        /// LogoutRequestData is sent empty, so the request carries only what CreateAppRequest set
        /// from the location.
        /// </summary>
        public async Task<AppResponse<LogoutResponseData>> LogOut(GEOStatus geostatus, Action<Exception> callback = null)
        {
            try
            {
                // Prepare the request data
                AppRequest<LogoutRequestData> request = Utils.CreateAppRequest<LogoutRequestData>(geostatus);
                request.Data = new LogoutRequestData();

                // Make the request to the WEB API to get the response data
                var service = new RestClient<AppRequest<LogoutRequestData>, AppResponse<LogoutResponseData>>(Device.Instance.DefaultHostURL, Device.Instance.SystemGroup, "api/AppSession/");
                return await service.ProcessRequest(Device.Instance.DefaultHostURL, HttpConstants.RequestType.POST, request, "Logout");
            }
            catch (Exception ex)
            {
                if (callback != null)
                    callback(ex);
            }

            // Reached only after an exception. Instead of null it returns a header with Success
            // false, ErrorCode 0 and a user-facing message, so callers can report the failure the
            // same way as an error response.
            return new AppResponse<LogoutResponseData>
            {
                Header = new ResponseHeader
                {
                    Success = false,
                    ErrorText = "The attempt to Log Out failed. Please try again.",
                    ErrorCode = 0
                }
            };
        }
    }
}
