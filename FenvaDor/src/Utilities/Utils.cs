/*
 * Static helpers shared across the app: request headers and app or system details built from the
 * Device and SharedSession singletons, HTTP requests and URLs, status colours, input validation
 * and login. Login goes through DoLogin or DoOpenAuthLogin, which on success call
 * SaveLoginDetailsToCache to store the session and a "UserAuth" record. CheckResponseHeader later
 * reads that record to log in again when the server reports an invalid session token.
 * LoggedInUserName and the two host-response flags are static state shared by every caller, and
 * HostResponseLock guards the flags.
 */
using FenvaDor.Interfaces;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Model.Requests;
using System;
using System.Net;
using Xamarin.Forms;
using FenvaDor.Model.Common;
using System.Threading.Tasks;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Singletons;
using System.Text.RegularExpressions;

namespace FenvaDor.Utilities
{
    public class Utils
    {
        /// <summary>
        /// _inHostRequest marks a host request in flight; while it is set, HostResponseNeeded reads
        /// false even if a response is still due.
        /// </summary>
        private static bool _hostResponseNeeded = false, _inHostRequest;

        /// <summary>
        /// Set by a successful login; CreditCardManager and RecentLocationsManager build per-user
        /// storage keys from it with "@" replaced by "_".
        /// </summary>
        public static string LoggedInUserName { get; set; }
        public static object HostResponseLock = new object();

        public static bool HostResponseNeeded
        {
            get
            {
                lock (HostResponseLock)
                {
                    return _hostResponseNeeded && !_inHostRequest;
                }
            }
            // Setting the flag also clears the in-flight mark, which is how SendHostRequest ends a
            // request.
            set
            {
                lock (HostResponseLock)
                {
                    _inHostRequest = false;
                    _hostResponseNeeded = value;
                }
            }
        }

        /// <summary>
        /// Stamps the header with the device ID, the current UTC time, the given location and the
        /// session token, and sets IsGPSValid to true whatever the location. An exception while
        /// reading the singletons makes the method return null, so callers must check for it.
        /// </summary>
        public static AppRequest<TData> CreateAppRequest<TData>(GEOStatus geoStatus)
        {
            try
            {
                var result = new AppRequest<TData> ();
                result.Header = new RequestHeader {
                    DeviceID = FenvaDor.Singletons.Device.Instance.DeviceID,
                    DeviceTimeUTC = DateTime.UtcNow,
                    GEOStatus = geoStatus,
                    IsGPSValid = true,
                    LoginSessionToken = SharedSession.Instance.LoginSessionToken
                };
                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static AppDetails CreateAppDetails()
        {
            return new AppDetails {
                AppVersion = FenvaDor.Singletons.Device.Instance.AppVersion,
                DeviceID = FenvaDor.Singletons.Device.Instance.DeviceID,
                DeviceOS = FenvaDor.Singletons.Device.Instance.DeviceOS,
                DeviceType = FenvaDor.Singletons.Device.Instance.DeviceType,
                TagName = FenvaDor.Singletons.Device.Instance.TagName,
                LCID = Singletons.Device.Instance.LCID
            };
        }

        /// <summary>
        /// Each setting falls back to a fixed value when the device has none stored.
        /// </summary>
        public static SystemGroupDetails GetSystemGroupDetails()
        {
            return new SystemGroupDetails
            {
                HomeCity = FenvaDor.Singletons.Device.Instance.HomeCity ?? "Melbourne",
                HomeSystemID = FenvaDor.Singletons.Device.Instance.HomeSystemID ?? "TV13",
                SystemGroup = FenvaDor.Singletons.Device.Instance.SystemGroup ?? "GOBL",
                ThemeName = FenvaDor.Singletons.Device.Instance.ThemeName ?? "TaxiBooker"
            };
        }

        /// <summary>
        /// Creates a request for url and adds each of the four identifying headers only when its
        /// value is non-empty, so a null customerId sends no Custid header.
        /// </summary>
        public static HttpWebRequest GetDalvarixClient(string url, string partnerId, string partnerAuth, string appId, string customerId = null)
        {
            HttpWebRequest result = (HttpWebRequest)WebRequest.Create(url);
            if (!string.IsNullOrEmpty(partnerId))
            {
                result.Headers["Partnerid"] = partnerId;
            }
            if (!string.IsNullOrEmpty(partnerAuth))
            {
                result.Headers["Partnerauth"] = partnerAuth;
            }
            if (!string.IsNullOrEmpty(appId))
            {
                result.Headers["Appid"] = appId;
            }
            if (!string.IsNullOrEmpty(customerId))
            {
                result.Headers["Custid"] = customerId;
            }
            return result;
        }

        /// <summary>
        /// The same request set up as a POST of URL-encoded form data that expects a JSON reply;
        /// writing the body is left to the caller.
        /// </summary>
        public static HttpWebRequest CreateFormDataClient(string url, string partnerId, string partnerAuth, string appId, string customerId = null)
        {
            var result = GetDalvarixClient(url, partnerId, partnerAuth, appId, customerId);
            result.Method = "POST";
            result.ContentType = "application/x-www-form-urlencoded";
            result.Accept = "application/json";
            return result;
        }

        /// <summary>
        /// Joins the parts with one slash between them when each has at most one at the seam: "a/"
        /// + "/b", "a" + "b", "a/" + "b" and "a" + "/b" all give "a/b".
        /// </summary>
        public static string CreateURL(string baseURL, string apiPart)
        {
            if (baseURL.EndsWith("/"))
            {
                if (apiPart.StartsWith("/"))
                {
                    return baseURL + apiPart.Substring(1, apiPart.Length - 1);
                }
            }
            else
            {
                if (!apiPart.StartsWith("/"))
                {
                    return baseURL + "/" + apiPart;
                }
            }
            return baseURL + apiPart;
        }

        /// <summary>
        /// Accepted and Dispatched share purple; NoPickup, Cancelled and AutoDiscard share red; any
        /// status not listed falls to the default colour.
        /// </summary>
        public static Color DetermineStatusColour(DispatchStatus status)
        {
            switch (status)
            {
                case DispatchStatus.Accepted:
                case DispatchStatus.Dispatched:
                    return Color.Purple;
                case DispatchStatus.Pending:
                    return new Color (0, 0, 255);
                case DispatchStatus.PickedUp:
                    return Color.FromHex("#ffa500");
                case DispatchStatus.NoPickup:
                case DispatchStatus.Cancelled:
                case DispatchStatus.AutoDiscard:
                    return Color.Red;
                case DispatchStatus.Completed:
                    return Color.Green;
                default:
                    return new Color (255, 255, 0);
            }
        }

        /// <summary>
        /// Marks a request as in flight, so HostResponseNeeded reads false during the await. It
        /// then sets HostResponseNeeded, which clears that mark: false when the reply carries data,
        /// true when the reply or its data is null so the request is wanted again. The callback
        /// runs only after the flags are updated and receives the raw result, which may be null.
        /// </summary>
        public static async Task SendHostRequest(GEOStatus location, Action<AppResponse<HostResponseData>, GEOStatus> callback, Action<Exception> onErrorCallback)
        {
            lock (HostResponseLock)
            {
                _inHostRequest = true;
            }
            var result = await App.AppRequestService.SendHostRequest(location, onErrorCallback);
            if (result != null && result.Data != null)
            {
                HostResponseNeeded = false;
            }
            else
            {
                HostResponseNeeded = true;
            }
            callback(result, location);
        }

        /// <summary>
        /// The return value tells the caller whether to resend request. A null header returns true,
        /// while a successful header or any other error code returns false.
        /// </summary>
        public static async Task<bool> CheckResponseHeader<T>(ResponseHeader header, Action<Exception> callback, AppRequest<T> request)
        {
            bool retry = false;
            if (header == null)
            {
                return true;
            }
            // An invalid session token drops the cached login and replays the stored credentials.
            if (!header.Success && header.ErrorCode == (int)ResponseErrorCode.InvalidSessionToken)
            {
                SharedSession.Instance.LoginResponse = null;
                // This is the record SaveLoginDetailsToCache writes; without it no login is
                // attempted and the result is false.
                var authDetails = IsolatedStorageManager<Authentication>.RetrieveFromIsolatedStorage("UserAuth");
                if (authDetails != null)
                {
                    FenvaDor.Singletons.Device.Instance.LastUsername = authDetails.IDValue1;
                    FenvaDor.Singletons.Device.Instance.LastPassword = authDetails.IDValue2;
                    if (!authDetails.IsOpenAuthUser)
                    {
                        // hideProgressDialog is true, so the silent re-login shows no progress
                        // message; a failure reported by the server still posts LoginFailed.
                        var loginResult = await DoLogin(FenvaDor.Singletons.Device.Instance.LastUsername, FenvaDor.Singletons.Device.Instance.LastPassword, FenvaDor.Singletons.Device.Instance.LastKnownLocation, callback, null, true);
                        if (loginResult?.Header.Success == true)
                        {
                            retry = true;
                            // Putting the new token into the original request's header lets the
                            // caller resend that request as it is.
                            request.Header.LoginSessionToken = loginResult.Data.SessionToken;
                        }
                    }
                    else
                    {
                        // For open-auth users, the stored IDValue1 and IDValue2 hold the first and
                        // last name that DoOpenAuthLogin saved, so they are passed back in those
                        // positions.
                        var loginResult = await DoOpenAuthLogin(authDetails.Id, authDetails.Email, FenvaDor.Singletons.Device.Instance.LastUsername, FenvaDor.Singletons.Device.Instance.LastPassword, callback);
                        if (loginResult?.Header.Success == true)
                        {
                            retry = true;
                            request.Header.LoginSessionToken = loginResult.Data.SessionToken;
                        }
                    }                    
                }
            }
            return retry;
        }

        /// <summary>
        /// Logs in through a Facebook open-auth identity. On success it closes the registration
        /// screen, posts any server messages, saves the session, sets LoggedInUserName to the email
        /// and returns the server's response. On failure it posts either a login failure or a
        /// registration request and returns a new unsuccessful response with no error code.
        /// </summary>
        public static async Task<AppResponse<OpenAuthLoginResponseData>> DoOpenAuthLogin(string id, string email, string firstName, string lastName, Action<Exception> callback, bool displayCCScreenAfterLogin = false, string contactNumber = null, string promoCode = null, Action saveCallback = null)
        {
            var loginResult = await App.SessionService.OpenAuthLogin(new CustomerDetails
            {
                Email = email,
                OAuthProviderType = OAuthProviderType.FACEBOOK,
                FirstName = firstName,
                LastName = lastName,
                OAuthProviderUserID = id,
                ContactNumber = contactNumber,
                PromoCode = promoCode
            }, FenvaDor.Singletons.Device.Instance.LastKnownLocation, callback);
            if (loginResult?.Header.Success == true)
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                    MessagingCenter.Send<string>("CloseRegistrationScreen", "CloseResgistrationScreen");
                });
                // Messages are forwarded only when the first one is non-empty, and each is sent
                // with a trailing newline for display.
                if(loginResult.Header.Messages != null && loginResult.Header.Messages.Length > 0 && !string.IsNullOrEmpty(loginResult.Header.Messages[0]))
                {
                    var allMessage = new System.Collections.Generic.List<string>();
                    foreach(var message in loginResult.Header.Messages)
                    {
                        allMessage.Add(message + "\n");
                    }
                    MessagingCenter.Send<System.Collections.Generic.List<string>>(allMessage, "DisplayUserMessages");
                }
                SaveLoginDetailsToCache(loginResult.Data, true, firstName, lastName, id, email);
                LoggedInUserName = email;
                // The response's DisplayCCRegistrationScreen takes the caller's flag, which
                // defaults to false.
                loginResult.Data.DisplayCCRegistrationScreen = displayCCScreenAfterLogin;
                saveCallback?.Invoke();
                return loginResult;
            }
            else
            {
                // An unknown open-auth user or a refused user name and password lead to registration
                // of the open-auth customer instead of a login-failed message.
                if (loginResult?.Header.ErrorCode != (int)ResponseErrorCode.InvalidOpenAuthUser && loginResult?.Header.ErrorCode != (int)ResponseErrorCode.InvalidUsernamePassword)
                {
                    // A null response also lands here, since its null error code matches neither
                    // value, and it posts "login failed".
                    MessagingCenter.Send<string>(loginResult?.Header.ErrorText ?? "login failed", "LoginFailed");
                }
                else
                {
                    MessagingCenter.Send<CustomerDetails>(new CustomerDetails
                    {
                        Email = email,
                        OAuthProviderType = OAuthProviderType.FACEBOOK,
                        FirstName = firstName,
                        LastName = lastName,
                        OAuthProviderUserID = id,
                        ContactNumber = contactNumber,
                        PromoCode = promoCode
                    }, "RegisterOpenAuthCustomer");
                }
            }
            return new AppResponse<OpenAuthLoginResponseData> { Header = new ResponseHeader { Success = false } };
        }

        /// <summary>
        /// Logs in with user name and password. A null reply gives a new unsuccessful response and
        /// posts no LoginFailed message. A server failure posts LoginFailed with the server text,
        /// or a default text, and returns the server's response. Success saves the session, the
        /// user name, the password and the last user name.
        /// </summary>
        public static async Task<AppResponse<LoginResponseData>> DoLogin(string username, string password, GEOStatus currentLocation, Action<Exception> callback, Action saveCallBack = null, bool hideProgressDialog = false)
        {
            if (!hideProgressDialog)
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    Xamarin.Forms.MessagingCenter.Send<string>("Logging In....", "DisplayGenericProcerssingMessage");
                });
            }

            AppResponse<LoginResponseData> loginResult = await App.SessionService.Login(username, password, currentLocation, callback);
            if (loginResult == null)
            {
                if (!hideProgressDialog)
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        MessagingCenter.Send<string>("Logging In....", "CloseGenericProcerssingMessage");
                    });
                }

                return new AppResponse<LoginResponseData> { Header = new ResponseHeader { Success = false } };
            }
            else if (!loginResult.Header.Success)
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    if (!hideProgressDialog)
                    {
                        MessagingCenter.Send<string>("Logging In....", "CloseGenericProcerssingMessage");
                    }
                    MessagingCenter.Send<string>(string.IsNullOrEmpty(loginResult?.Header?.ErrorText) ? "Login failed - please try again" : loginResult?.Header.ErrorText, "LoginFailed");
                });
                return loginResult;
            }
            SaveLoginDetailsToCache(loginResult.Data, false, username, password);
            LoggedInUserName = username;
            SharedSession.Instance.Password = password;
            UserDetailsManager.SaveLastLoggedInUsernameInCache(username);
			// saveCallBack runs on the main thread after the progress message closes, so it may
			// run after this method has returned.
			Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
			{
				if (!hideProgressDialog)
				{
					MessagingCenter.Send<string>("Logging In....", "CloseGenericProcerssingMessage");
				}
				saveCallBack?.Invoke();
			});
            return loginResult;
        }

        /// <summary>
        /// Puts the login response on both SharedSession and Device, then writes the customer
        /// details and a "UserAuth" record that CheckResponseHeader replays. The record's
        /// IsOpenAuthUser comes from loginResult.Customer, so loginResult and its Customer must be
        /// non-null.
        /// </summary>
        public static void SaveLoginDetailsToCache(LoginResponseData loginResult, bool isOpenAuthUser = false, string idValue1 = "", string idValue2 = "", string id = "", string email = "")
        {
            SharedSession.Instance.LoginResponse = loginResult;
            FenvaDor.Singletons.Device.Instance.LoginResponse = loginResult;
            var userAuth = new Authentication { IDValue1 = idValue1, IDValue2 = idValue2, Email = email, IsOpenAuthUser = loginResult.Customer.IsOpenAuthCustomer, Id = id };
            // The writes run on a background task and may not have finished when this method
            // returns.
            Task.Run(() =>
            {
                UserDetailsManager.AddDetailsToCache(loginResult.Customer);
                IsolatedStorageManager<Authentication>.AddToIsolatedStorage("UserAuth", userAuth);
            });
        }

        /// <summary>
        /// Flags every favourite as a home-system favourite before storing the set on the device.
        /// </summary>
        public static void SetHomeFavourites(DataStampedResponse<System.Collections.Generic.List<FavouriteLocation>> newFavourites)
        {
            foreach (var fav in newFavourites.Data)
            {
                fav.IsHomeSystemFavourite = true;
            }
            FenvaDor.Singletons.Device.Instance.FavouriteHomeLocations.Favourites = newFavourites;
        }

        /// <summary>
        /// Accepts 4 to 19 characters that contain at least one digit. The pattern is unanchored,
        /// so "12-34" passes because "12" matches.
        /// </summary>
        public static bool IsMobileNumberValid(string enteredMobileNumber)
        {
            if (string.IsNullOrWhiteSpace(enteredMobileNumber))
                return false;
            const string regex = @"\+?\d+";
            var check = Regex.Match(enteredMobileNumber, regex, RegexOptions.IgnoreCase);
            if (enteredMobileNumber.Length < 4 || enteredMobileNumber.Length > 19)
                return false;
            return check.Success;
        }

        public static bool ValidateEmailAddress(string emailAddress)
        {
            if (string.IsNullOrWhiteSpace(emailAddress))
                return false;
            // The email check itself is delegated to the platform's IPlatformUtilities service.
            return Xamarin.Forms.DependencyService.Get<IPlatformUtilities>().ValidateEmail(emailAddress);
        }

        public static bool ValidateName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return false;
            // The pattern is anchored, so the whole name of 1 to 100 characters must come from
            // ASCII letters in either case, digits, curly double quotes, apostrophe, hyphen, plus,
            // underscore and space. A match taking over 250 ms throws RegexMatchTimeoutException.
            return Regex.IsMatch(name, @"^[a-z0-9“”'\-+_ ]{1,100}$", RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
        }

        public static bool ValidatePassword(string password)
        {
            // Only length is checked; a null password is refused.
            if (password == null || password.Length < 6)
                return false;
            return true;
        }
    }
}
