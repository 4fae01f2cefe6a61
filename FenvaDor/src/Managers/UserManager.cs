/*
 * Wraps the user service calls for customer defaults, verification, resending verification and
 * cancelling registration, and keeps the customer's booking defaults in memory and in local
 * storage. Each remote call sends the device's last known location and a target URL chosen by
 * roaming state. Each call replaces a null reply with a failed response carrying fixed error text,
 * so a null reply never reaches callers. Defaults are kept in two slots, home and roaming, both in
 * the device singleton and under storage keys built from the logged-in user name.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using FenvaDor.Helpers;
using FenvaDor.Managers;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using Newtonsoft.Json.Linq;

namespace FenvaDor.Managers
{
	public class UserManager
	{
		private UserManager()
		{
		}

		private static UserManager _instance = new UserManager();
		public static UserManager Instance
		{
			get
			{
				if (_instance == null)
				{
					return _instance = new UserManager();
				}
				return _instance;
			}
		}

		private string Url
		{
			get
			{
				// While roaming, an empty URL is passed to the service; otherwise the home system
				// URL is passed.
				if (Device.Instance.IsRoaming)
				{
					return string.Empty;
				}

				return Device.Instance.HomeSystemURL;
			}
		}

		/// <summary>
		/// Replaces @ with _ so an email-style user name can prefix storage keys, e.g. x@y becomes
		/// x_y.
		/// </summary>
		private string UserPrefix => Utils.LoggedInUserName.Replace("@", "_");

		public async Task<AppResponse<ChangeCustomerDefaultsResponseData>> SaveUserDafaultSettingsOnBase(CustomerBookingDefaults custDefaults)
		{
			return await App.UserService.ModifyDefaultsAsync(Device.Instance.LastKnownLocation, custDefaults, null, null,Url) ?? new AppResponse<ChangeCustomerDefaultsResponseData>
			{
				Header = new ResponseHeader
				{
					Success = false,
					ErrorText = "Update failed"
				}
			};
		}

		public async Task<AppResponse<VerifyCustomerResponseData>> VerifyCustomer(string verificationCode = "",string email="")
		{
			return await App.UserService.VerifyCustomer(Device.Instance.LastKnownLocation, verificationCode, email, Url) ?? new AppResponse<VerifyCustomerResponseData>
			{
				Header = new ResponseHeader
				{
					Success = false,
					ErrorText = "Verification failed"
				}
			};
		}

		public async Task<AppResponse<ResendVerificationResponseData>> ResendVerification(string email)
		{
			return await App.UserService.ResendVerification(Device.Instance.LastKnownLocation, email, Url) ?? new AppResponse<ResendVerificationResponseData>
			{
				Header = new ResponseHeader
				{
					Success = false,
					ErrorText = "Resend SMS verification request failed"
				}
			};
		}

		public async Task<AppResponse<CancelRegistrationResponseData>> CancelRegistration(string email, string userId)
		{
			return await App.UserService.CancelRegistration(Device.Instance.LastKnownLocation, email, userId, Url) ?? new AppResponse<CancelRegistrationResponseData>
			{
				Header = new ResponseHeader
				{
					Success = false,
					ErrorText = "Cancel registration request failed"
				}
			};
		}
      
		public void SaveUserDafaultSettingsToMemory(CustomerBookingDefaults custDefaults, bool isRoaming)
		{
			// The caller picks the slot here, but GetUserDafaultSettingsFromMemory picks by the
			// device's current roaming state instead.
			if (isRoaming)
			{
				Device.Instance.DefaultRoamingPreferences = custDefaults;
			}
			else
			{
				Device.Instance.DefaultHomePreferences = custDefaults;
			}
		}

		public void SaveUserDafaultSettingsToLocalStorage(CustomerBookingDefaults custDefaults, bool isRoaming = false)
		{
			// Keys are the user prefix plus RemotePreferences or HomePreferences, matching the
			// reader below.
			var prefix = isRoaming ? "RemotePreferences" : "HomePreferences";
			IsolatedStorageManager<CustomerBookingDefaults>.AddToIsolatedStorage(UserPrefix + prefix, custDefaults);
		}

		public CustomerBookingDefaults GetUserDafaultSettingsFromLocalStorage(bool isRoaming = false)
		{
			var prefix = isRoaming ? "RemotePreferences" : "HomePreferences";
			// When nothing is stored, an empty defaults object is returned rather than null.
			return IsolatedStorageManager<CustomerBookingDefaults>.RetrieveFromIsolatedStorage(UserPrefix + prefix) ?? new CustomerBookingDefaults();
		}

		public CustomerBookingDefaults GetUserDafaultSettingsFromMemory()
		{
			if (Device.Instance.IsRoaming)
			{
				return Device.Instance.DefaultRoamingPreferences;
			}
			return Device.Instance.DefaultHomePreferences;
		}
	}
}
