using FenvaDor.Model.Responses;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using FenvaDor.Model.Common;
using System;
using System.Threading.Tasks;
using FenvaDor.Model.Requests;

namespace FenvaDor.Managers
{
    /// <summary>
    /// Account Manager
    /// </summary>
    public class AccountManager
    {
        #region Singleton
        /// <summary>
        /// Lazy fallback; the field is already created when the class loads.
        /// </summary>
        public static AccountManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    return _instance = new AccountManager();
                }
                return _instance;
            }
        }
        static AccountManager _instance = new AccountManager();
        #endregion

        #region Constructor
        private AccountManager() { }
        #endregion

        #region Public methods
        /// <summary>
        /// Validate the given account details
        /// </summary>
        /// <param name="accountIdentifier">Account details</param>
        public async Task<AppResponse<AuthenticateAccountResponseData>> ValidateAccount(AccountUserIdentifier accountIdentifier)
        {
            try
            {
                // Uses the last known location and the home system URL; both must be set first.
                return await App.AccountService.AuthenticateAccount(Device.Instance.LastKnownLocation, accountIdentifier, null, Device.Instance.HomeSystemURL);

            }
            catch (Exception)
            {
                return new AppResponse<AuthenticateAccountResponseData>() { Header = new ResponseHeader() { Success = false } };
            }

        }

        /// <summary>
        /// Get the Account required details
        /// </summary>
        /// <param name="accountIdentifier">Account details</param>
        /// <returns></returns>
        public async Task<AppResponse<GetAccountRequiredDetailsResponseData>> GetAccountRequiredFields(AccountUserIdentifier accountIdentifier)
        {
            // As with ValidateAccount, failures come back as Success false, never as exceptions.
            try
            {
                return await App.AccountService.GetAccountRequiredFields(Device.Instance.LastKnownLocation, accountIdentifier, null, Device.Instance.HomeSystemURL);
            }
            catch (Exception)
            {
                return new AppResponse<GetAccountRequiredDetailsResponseData>() { Header = new ResponseHeader() { Success = false } };
            }

        }

        /// <summary>
        /// Update given account details on the server
        /// </summary>
        /// <param name="accountDetails">Account details</param>
        /// <returns></returns>
        public async Task<AppResponse<ChangeAccountDetailsResponseData>> UpdateAccountDetails(AccountDetails accountDetails)
        {
            // Exceptions are swallowed; check Header.Success to know whether the server applied
            // the change.
            try
            {
                return await App.UserService.ChangeAccountDetailsAsync(Device.Instance.LastKnownLocation, accountDetails, null, Device.Instance.HomeSystemURL);
            }
            catch (Exception)
            {
                return new AppResponse<ChangeAccountDetailsResponseData>() { Header = new ResponseHeader() { Success = false } };
            }

        }

        
        /// <summary>
        /// Store account details of user in memory - to use this thoughout the app session
        /// </summary>
        /// <param name="accountDetails">Account Details</param>
        public void SaveAccountDetailsToMemory(GetAccountDetailsResponseData accountDetails)
        {
            // Replaces any earlier account data; the object is shared, not copied.
            Device.Instance.AccountDetails = accountDetails;
        }

        /// <summary>
        /// This method is used when the user logged out of the app. This deletes the account details
        /// from the app memory.
        /// </summary>
        public void DeleteAccountDetailsFromMemory()
        {
            // Callers reading Device.Instance.AccountDetails must handle null after logout.
            Device.Instance.AccountDetails = null;
        }

        /// <summary>
        /// This method is used when the user logged out of the app. This deletes the account details
        /// from the app local storage.
        /// </summary>
        public void DeleteAccountDetailsFromLocalStorage()
        {
            // Removes only the entry of the current user, so call it before the logged-in name is
            // cleared.
            IsolatedStorageManager<GetAccountDetailsResponseData>.RemoveFromIsolatedStorage(UserPrefix + "Account");
        }

        /// <summary>
        /// A kind of prefix to be used while saving live booking/account details/past bookings etc.
        /// This is to make separate data saving for each user separately so that each user data won't
        /// be mingled.
        /// </summary>
        private string UserPrefix
        {
            get
            {
                //return saved user name
                if (!string.IsNullOrEmpty(Utils.LoggedInUserName) && Utils.LoggedInUserName.Contains("@"))
                    return Utils.LoggedInUserName.Replace("@", "_");
                else

                    return "default";
            }
        }

        /// <summary>
        /// Get Account details from local storage of app
        /// </summary>
        /// <returns>Acount Data</returns>
        public GetAccountDetailsResponseData GetAccountDetailsFromLocalStorage()
        {
            // Never returns null: when nothing is stored, an empty object comes back.
            return IsolatedStorageManager<GetAccountDetailsResponseData>.RetrieveFromIsolatedStorage(UserPrefix + "Account") ?? new GetAccountDetailsResponseData();
        }

        /// <summary>
        /// Save account data in local storage of app
        /// </summary>
        /// <param name="account">Saved account data</param>
        public void SaveAccountDetailsToLocalStorage(GetAccountDetailsResponseData account)
        {
            // Overwrites any earlier entry for the same user.
            IsolatedStorageManager<GetAccountDetailsResponseData>.AddToIsolatedStorage(UserPrefix + "Account", account);
        }
        #endregion
    }
}
