/*
 * Fetches promotion campaign details, booking promo codes, customer promo codes and a credit
 * status from App.CampaignService, and caches each in isolated storage under a key built from the
 * logged-in user name. Each public Get method first reads its cached DataStampedResponse and sends
 * that stamp with the request. On a successful reply it reuses the cached data when the service
 * reports InSync Yes, or saves and returns the new data when it reports No. Campaign details are
 * also kept in Device.Instance.PromotionCampaign, and every service call passes Url, which is
 * empty while the device is roaming.
 */
using GalaSoft.MvvmLight.Ioc;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using FenvaDor.Interfaces;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;

namespace FenvaDor.Managers
{
	public class PromoCodesManager
	{
		/// <summary>
		/// Created eagerly, so the null check in Instance only matters if this field is ever
		/// cleared.
		/// </summary>
		private static PromoCodesManager _instance = new PromoCodesManager();
		public static PromoCodesManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new PromoCodesManager();
				}
				return _instance;
			}
		}

		private PromoCodesManager() { }
		/// <summary>
		/// Makes storage keys per user, e.g. user name "ab@cd" gives keys like
		/// "ab_cdAvailablePromoCodes".
		/// </summary>
		private string UserPrefix
		{
			get
			{
				return Utils.LoggedInUserName.Replace("@", "_");
			}
		}
		/// <summary>
		/// An empty string is passed to the service while roaming; otherwise the home system
		/// address is used.
		/// </summary>
		private string Url
		{
			get
			{
				return !Device.Instance.IsRoaming ? Device.Instance.HomeSystemURL : string.Empty;
			}
		}

		private async Task<AppResponse<DataStampedResponse<List<CustomerPromocode>>>> GetPromoCodesFromBase(GEOStatus location, string dataStamp = null)
		{
			return await App.CampaignService.GetActivePromoCodes(location, dataStamp, null, Url);
		}

		private async Task<AppResponse<DataStampedResponse<List<PromoCode>>>> GetActiveBookingPromoCodesFromBase(GEOStatus location, string dataStamp = null)
		{
			return await App.CampaignService.GetActiveBookingPromoCodes(location, dataStamp, Url);
		}

		private async Task<AppResponse<GetPromotionCampaignDetailsResponseData>> GetPromotionCampaignDetailsFromBase(GEOStatus location, string dataStamp = null)
		{
			return await App.CampaignService.GetCampaignDetails(location, dataStamp, null, Url);
		}

		public async Task<PromotionCampaignDetails> GetPromotionCampaignDetails()
		{
			// The storage reader never returns null, so the stored stamp (or a fresh object's
			// default stamp) is always what gets sent.
			var cachedPromotionCampaign = GetPromotionCampaignFromStorage();

			string dataStamp = null;

			if (cachedPromotionCampaign != null)
			{
				dataStamp = cachedPromotionCampaign.DataStamp;
			}

			var response = await GetPromotionCampaignDetailsFromBase(Device.Instance.LastKnownLocation, dataStamp);
			if (response?.Header.Success == true && response.Data != null)
			{
				// Reset before the sync check, so an InSync value other than Yes or No, or missing
				// cached data, returns empty details rather than stale ones; on a failed call the
				// previous device value is returned unchanged.
				Device.Instance.PromotionCampaign = new PromotionCampaignDetails();
				if (response.Data.PromotionCampaign?.InSync == DataStampedResponse<PromotionCampaignDetails>.InSyncCode.Yes)
				{
					if (cachedPromotionCampaign?.Data != null)
					{
						Device.Instance.PromotionCampaign = cachedPromotionCampaign.Data;
					}
				}

				if (response.Data.PromotionCampaign?.InSync == DataStampedResponse<PromotionCampaignDetails>.InSyncCode.No && response.Data.PromotionCampaign != null)
				{
					// Saved with its new stamp so the next call can get InSync Yes and read this
					// copy back.
					SavePromotionCampaignDetailsToLocalStorage(response.Data.PromotionCampaign);
					Device.Instance.PromotionCampaign = response.Data.PromotionCampaign.Data;
				}
			}

			return  Device.Instance.PromotionCampaign;
		}

		private void SavePromotionCampaignDetailsToLocalStorage(DataStampedResponse<PromotionCampaignDetails> promotionCampaign)
		{
			IsolatedStorageManager<DataStampedResponse<PromotionCampaignDetails>>.AddToIsolatedStorage(UserPrefix + "CachedCampaigns", promotionCampaign);
		}

		private DataStampedResponse<PromotionCampaignDetails> GetPromotionCampaignFromStorage()
		{
			var dataFromStorage = IsolatedStorageManager<DataStampedResponse<PromotionCampaignDetails>>.RetrieveFromIsolatedStorage(UserPrefix + "CachedCampaigns");
			if (dataFromStorage == null)
			{
				// Gives callers a non-null Data object when nothing is cached yet.
				return new DataStampedResponse<PromotionCampaignDetails>()
				{
					Data = new PromotionCampaignDetails()
				};
			}
			return dataFromStorage;
		}

		public async Task<List<PromoCode>> GetActiveBookingPromoCodes()
		{
			var cachedPromoCodes = GetActiveBookingPromoCodesFromStorage();
			string dataStamp = null;

			if (cachedPromoCodes != null)
			{
				dataStamp = cachedPromoCodes.DataStamp;
			}

			var response = await GetActiveBookingPromoCodesFromBase(Device.Instance.LastKnownLocation, dataStamp);
			if (response != null && response.Header.Success)
			{
				var activeBookingPromoCodes = new List<PromoCode>();
				// Yes means the sent stamp is current, so the list comes back out of storage.
				if (response.Data.InSync == DataStampedResponse<List<PromoCode>>.InSyncCode.Yes)
				{
					activeBookingPromoCodes = GetActiveBookingPromoCodesFromStorage().Data;
				}
				if (response.Data.InSync == DataStampedResponse<List<PromoCode>>.InSyncCode.No)
				{
					SaveActiveBookingPromoCodesToLocalStorage(response.Data);
					activeBookingPromoCodes = response.Data.Data;
				}

				// Null or empty lists become a new empty list, so callers always get a non-null
				// result; a failed call gives the same.
				if (activeBookingPromoCodes != null && activeBookingPromoCodes.Any())
				{
					return activeBookingPromoCodes;
				}
				else
				{
					return new List<PromoCode>();
				}
			}
			else
			{
				return new List<PromoCode>();
			}
		}

		public async Task<List<CustomerPromocode>> GetPromoCodes()
		{
			var cachedPromoCodes = GetPromoCodesFromStorage();

			string dataStamp = null;

			if (cachedPromoCodes != null)
			{
				dataStamp = cachedPromoCodes.DataStamp;
			}

			var response = await GetPromoCodesFromBase(Device.Instance.LastKnownLocation, dataStamp);
			if (response != null && response.Header.Success)
			{
				var promoCodes = new List<CustomerPromocode>();
				if (response.Data.InSync == DataStampedResponse<List<CustomerPromocode>>.InSyncCode.Yes)
				{
					// Reads storage a second time rather than reusing cachedPromoCodes; either
					// holds the same stored value.
					promoCodes = GetPromoCodesFromStorage().Data;
				}
				if (response.Data.InSync == DataStampedResponse<List<CustomerPromocode>>.InSyncCode.No)
				{
					SavePromoCodesToLocalStorage(response.Data);
					promoCodes = response.Data.Data;
				}

				if (promoCodes != null && promoCodes.Any())
				{
					return promoCodes;
				}
				else
				{
					return new List<CustomerPromocode>();
				}
			}
			else
			{
				return new List<CustomerPromocode>();
			}
		}

		public async Task<string> GetCreditStatus()
		{
			var cachedStatus = GetCreditStatusFromLocalStorage();

			string dataStamp = null;

			if (cachedStatus != null)
			{
				dataStamp = cachedStatus.DataStamp;
			}

			var response = await GetCreditStatusFromBase(Device.Instance.LastKnownLocation, dataStamp);
			if (response != null && response.Header.Success)
			{
				// Stays empty when InSync is neither Yes nor No.
				var creditStatus = string.Empty;
				if (response.Data.InSync == DataStampedResponse<string>.InSyncCode.Yes)
				{
					creditStatus = GetCreditStatusFromLocalStorage().Data;
				}
				if (response.Data.InSync == DataStampedResponse<string>.InSyncCode.No)
				{
					SaveCreditStatusToLocalStorage(response.Data);
					creditStatus = response.Data.Data;
				}

				return creditStatus;
			}
			else
			{
				// A failed or missing response gives an empty string, the same value as an empty
				// cache.
				return string.Empty;
			}
		}

		/// <summary>
		/// Public, unlike the other service wrappers, and takes the location and stamp from the
		/// caller.
		/// </summary>
		public async Task<AppResponse<DataStampedResponse<string>>> GetCreditStatusFromBase(GEOStatus location, string dataStamp = null)
		{
			return await App.CampaignService.GetPaybackCreditStatus(location, dataStamp, null, Url);
		}


		public async Task<AppResponse<VerifyPromoCodeResponse>> VerifyPromocode(GEOStatus location, string promocode)
		{
			// The code is checked against the device location; nothing about verification is
			// cached.
			var verifyPromoCodeResponse = await App.CampaignService.VerifyPromoCode(location, promocode, Url);
			// A reply whose header reports success or failure is returned as is; null comes back
			// when the service gave no response.
			if (verifyPromoCodeResponse?.Header.Success == true)
			{
				return verifyPromoCodeResponse;
			}
			if(verifyPromoCodeResponse?.Header.Success == false)
			{
				return verifyPromoCodeResponse;
			}

			return null;
		}

		public DataStampedResponse<List<CustomerPromocode>> GetPromoCodesFromStorage()
		{
			// Customer promo codes live under the "AvailablePromoCodes" key; booking codes use a
			// separate key.
			var dataFromStorage = IsolatedStorageManager<DataStampedResponse<List<CustomerPromocode>>>.RetrieveFromIsolatedStorage(UserPrefix + "AvailablePromoCodes");
			if (dataFromStorage == null)
			{
				return new DataStampedResponse<List<CustomerPromocode>>()
				{
					Data = new List<CustomerPromocode>()
				};
			}
			return dataFromStorage;
		}

		public void SavePromoCodesToLocalStorage(DataStampedResponse<List<CustomerPromocode>> response)
		{
			// Overwrites whatever was stored for this user under the same key.
			IsolatedStorageManager<DataStampedResponse<List<CustomerPromocode>>>.AddToIsolatedStorage(UserPrefix + "AvailablePromoCodes", response);
		}

		public DataStampedResponse<List<PromoCode>> GetActiveBookingPromoCodesFromStorage()
		{
			var dataFromStorage = IsolatedStorageManager<DataStampedResponse<List<PromoCode>>>.RetrieveFromIsolatedStorage(UserPrefix + "AvailableBookingPromoCodes");
			if (dataFromStorage == null)
			{
				return new DataStampedResponse<List<PromoCode>>()
				{
					Data = new List<PromoCode>()
				};
			}
			return dataFromStorage;
		}

		public void SaveActiveBookingPromoCodesToLocalStorage(DataStampedResponse<List<PromoCode>> response)
		{
			IsolatedStorageManager<DataStampedResponse<List<PromoCode>>>.AddToIsolatedStorage(UserPrefix + "AvailableBookingPromoCodes", response);
		}

		public DataStampedResponse<string> GetCreditStatusFromLocalStorage()
		{
			// Stored under "PromoCodeCredit"; an empty cache yields Data of string.Empty.
			var dataFromStorage = IsolatedStorageManager<DataStampedResponse<string>>.RetrieveFromIsolatedStorage(UserPrefix + "PromoCodeCredit");
			if (dataFromStorage == null)
			{
				return new DataStampedResponse<string>()
				{
					Data = string.Empty
				};
			}
			return dataFromStorage;
		}

		public void SaveCreditStatusToLocalStorage(DataStampedResponse<string> response)
		{
			IsolatedStorageManager<DataStampedResponse<string>>.AddToIsolatedStorage(UserPrefix + "PromoCodeCredit", response);
		}
	}
}
