/*
 * Keeps the user's registered credit cards in step across a payment gateway, a backend
 * registration service, per-user isolated storage and two in-memory lists on the Device singleton.
 * Each list has a home and a remote variant, chosen either from a GEOStatus through
 * Device.Instance.IsRoamingLocation or from an explicit roaming flag. Saving registers the card
 * with the gateway first, then encrypts its fields and sends it to the backend, and only after
 * both succeed writes the returned list to storage and then to memory. Deleting follows the same
 * order: gateway, backend, then storage and memory. The public async operations return false on
 * failure and report caught exceptions to the crash manager.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Ioc;
using FenvaDor.CreditCardRegistration;
using FenvaDor.Interfaces;
using FenvaDor.Model.Common;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using Newtonsoft.Json;
using Xamarin.Forms;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.Utilities
{
    public class CreditCardsManager
    {
        /// <summary>
        /// Created eagerly; the constructor is private, so callers reach the manager only through
        /// Instance.
        /// </summary>
        private static CreditCardsManager _instance = new CreditCardsManager();

        private IEncryptionLogic _encryptor;

        private IPaymentGateway _gatewayService;

        private CreditCardsManager()
        {
        }

        public static CreditCardsManager Instance
        {
            get { return _instance ?? (_instance = new CreditCardsManager()); }
        }

        private string UserPrefix
        {
            get { return Utils.LoggedInUserName.Replace("@", "_"); }
        }

        /// <summary>
        /// Resolved from the Xamarin.Forms DependencyService on first use and cached for later
        /// calls; GatewayService below works the same way.
        /// </summary>
        private IEncryptionLogic Encryptor
        {
            get { return _encryptor ?? (_encryptor = DependencyService.Get<IEncryptionLogic>()); }
        }

        private IPaymentGateway GatewayService
        {
            get { return _gatewayService ?? (_gatewayService = DependencyService.Get<IPaymentGateway>()); }
        }

        public CreditCardSchedule[] GetRegisteredCreditCardsFromMemory(GEOStatus selectedLocation)
        {
            // As in the storage methods, the location picks the home or the remote list.
            if (Device.Instance.IsRoamingLocation(selectedLocation))
            {
                // A null list yields an empty array, and ToArray hands back a new array, so
                // callers never hold Device's own array.
                return Device.Instance.RegisteredRemoteCreditCards == null
                    ? new CreditCardSchedule[0]
                    : Device.Instance.RegisteredRemoteCreditCards.ToArray();
            }
            return Device.Instance.RegisteredHomeCreditCards == null
                    ? new CreditCardSchedule[0]
                    : Device.Instance.RegisteredHomeCreditCards.ToArray();
        }

        public CreditCardSchedule[] GetRegisteredCreditCardsFromStorage(GEOStatus selectedLocation)
        {
            // The key choice matches SaveRegisteredCreditCardsToStorage, so reads and writes for
            // one location hit the same entry.
            var fileName = Device.Instance.IsRoamingLocation(selectedLocation)
                    ? "CachedRemoteSystemCreditCards"
                    : "CachedHomeSystemCreditCards";
            var cachedCcs = IsolatedStorageManager<CreditCardSchedule[]>.RetrieveFromIsolatedStorage(UserPrefix + fileName);
            // Nothing stored under the key comes back as an empty array rather than null.
            return cachedCcs == null ? new CreditCardSchedule[0] : cachedCcs.ToArray();
        }

        public CreditCardSchedule[] RemoveCreditCardFromStorage(CreditCardSchedule cc, GEOStatus selectedLocation)
        {
            // Keeps every card whose Identifier differs, so all cards sharing the identifier go;
            // an unknown identifier leaves the list unchanged, but it is still written back.
            var cachedCards = GetRegisteredCreditCardsFromStorage(selectedLocation).ToList()
                .FindAll(i => i.Identifier != cc.Identifier);
            SaveRegisteredCreditCardsToStorage(cachedCards.ToArray(), selectedLocation);
            // The remaining cards are returned so the caller can push the same list into memory.
            return cachedCards.ToArray();
        }

        public void SaveRegisteredCreditCardsToStorage(CreditCardSchedule[] ccArray, GEOStatus selectedLocation)
        {
            var fileName = Device.Instance.IsRoamingLocation(selectedLocation)
                    ? "CachedRemoteSystemCreditCards"
                    : "CachedHomeSystemCreditCards";
            IsolatedStorageManager<CreditCardSchedule[]>.AddToIsolatedStorage(UserPrefix + fileName, ccArray);
        }

        /// <summary>
        /// Same storage keys as the GEOStatus overload, with the branch taken from the flag; it
        /// defaults to the home list.
        /// </summary>
        public void SaveRegisteredCreditCardsToStorage(CreditCardSchedule[] ccArray, bool isRoaming = false)
        {
           
                var fileName = isRoaming
                        ? "CachedRemoteSystemCreditCards"
                        : "CachedHomeSystemCreditCards";
                IsolatedStorageManager<CreditCardSchedule[]>.AddToIsolatedStorage(UserPrefix + fileName, ccArray);
            
        }

        /// <summary>
        /// Replaces the whole list reference for the chosen side; nothing is merged with cards
        /// already held.
        /// </summary>
        public void SaveRegisteredCreditCardsToMemory(CreditCardSchedule[] ccArray, GEOStatus selectedLocation)
        {
            if (Device.Instance.IsRoamingLocation(selectedLocation))
            {
                Device.Instance.RegisteredRemoteCreditCards = ccArray;
            }
            else
            {
                Device.Instance.RegisteredHomeCreditCards = ccArray;
            }
        }

        public void SaveRegisteredCreditCardsToMemory(CreditCardSchedule[] ccArray, bool isRoaming = false)
        {
            if (isRoaming)
            {
                Device.Instance.RegisteredRemoteCreditCards = ccArray;
            }
            else
            {
                Device.Instance.RegisteredHomeCreditCards = ccArray;
            }
        }

        /// <summary>
        /// Each step runs only if the previous one reported success: gateway removal, then backend
        /// removal, then the local storage and memory update. The local caches change only when
        /// both remote removals succeed.
        /// </summary>
        public async Task<bool> DeleteCreditCardFromEverywhere(CreditCardSchedule cardDetails)
        {
            try
            {
                var isGatewayRemoveSuccess = await DeleteCreditCardFromPaymentGateway(cardDetails);

                if (isGatewayRemoveSuccess)
                {
                    var isRemovedFromBase = await RemoveCreditCardFromBase(cardDetails);
                    if (isRemovedFromBase)
                    {
                        // A location the user picked takes precedence over the last known one when
                        // choosing the home or remote cache.
                        var location = Device.Instance.UserSelectedLocation ?? Device.Instance.LastKnownLocation;
                        var cachedCards = RemoveCreditCardFromStorage(cardDetails, location);
                        SaveRegisteredCreditCardsToMemory(cachedCards, location);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(ex, "Error on credit card deletion");
                return false;
            }
            return false;
        }

        private async Task<bool> DeleteCreditCardFromPaymentGateway(CreditCardSchedule cardDetails)
        {
            // Gateway settings are looked up for the card's own provider at the last known
            // location.
            var gatewaysResponse =
                   await App.CreditCardRegistrationService.GetPaymentGatewaySettingsAsync(
                       Device.Instance.LastKnownLocation, cardDetails.ProviderIdentifier, null);
            if (gatewaysResponse != null)
            {
                // When the response carries no settings, the default gateway's URL is used
                // instead; both URLs are held encrypted and decrypted here.
                var gwSettings = gatewaysResponse.Data.Settings;
                var requestUrl = gwSettings == null ? Encryptor.Decrypt(Device.Instance.DefaultPaymentGateway.Url) : Encryptor.Decrypt(gwSettings.Url);
                // The gateway service is shared, so its URL must be set before each call that
                // depends on it.
                GatewayService.SetServiceUrl(requestUrl);
                var creditCardCustomerId = Device.Instance.CustomerDetails.CreditCardCustomerID;
                var rcciResult =
                    await
                        GatewayService.DeleteCreditCardInformationAsync(creditCardCustomerId, cardDetails,
                            gwSettings);
                // A null result or any status other than Success counts as failure.
                if (rcciResult != null && rcciResult.ResultStatus == RcciStatus.Success)
                {
                    return true;
                }
            }
            return false;
        }

        private async Task<bool> RemoveCreditCardFromBase(CreditCardSchedule cardDetails)
        {
            // The home system URL is sent only when the device is not roaming; otherwise an empty
            // string goes to the backend.
            var homeUrl = string.Empty;
            if (!Device.Instance.IsRoaming)
            {
                homeUrl = Device.Instance.HomeSystemURL;
            }
            var removeResponse =
                await App.CreditCardRegistrationService.RemoveCreditCard(Device.Instance.LastKnownLocation, cardDetails,
                    null, homeUrl);
            if (removeResponse != null && removeResponse.Header.Success)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The card is registered with the default gateway first; its registered-card id ties the
        /// gateway record to the backend record.
        /// </summary>
        public async Task<bool> SaveCreditCardToEverywhere(CCRegistrationDetails ccDetails)
        {
            try
            {
                var res = await SaveCreditCardDetailsToPaymentGateway(ccDetails);
                if (res != null)
                {
                    // The key is the zero-based UTC month, so January gives 0 and December gives
                    // 11. The card stores the one-based key version, which CreditCardRegistration
                    // turns back into the key for decryption.
                    var month = DateTime.UtcNow.Month - 1;
                    // This encryption comes from SimpleIoc and is keyed by month, unlike the
                    // DependencyService Encryptor used to decrypt gateway URLs.
                    var enc = SimpleIoc.Default.GetInstance<IEncryption>();
                    ccDetails.CardType = enc.Encrypt(ccDetails.CardType, month);
                    ccDetails.MaskedCardNumber = enc.Encrypt(ccDetails.MaskedCardNumber, month);
                    // Expiry values are encrypted as their string forms, e.g. month 7 as "7".
                    ccDetails.EncryptedExpiryMonth = enc.Encrypt(ccDetails.ExpiryMonth.ToString(), month);
                    ccDetails.EncryptedExpiryYear = enc.Encrypt(ccDetails.ExpiryYear.ToString(), month);
                    ccDetails.KeyVersion = month + 1;
                    // The schedule describes the new card for the backend; its Identifier is
                    // filled in only after the backend answers.
                    var schedule = new CreditCardSchedule()
                    {
                        CardName = ccDetails.CardName,
                        RCCI = res.RegisteredCreditCardId,
                        ProviderGlobalIdentifier = Device.Instance.DefaultPaymentGateway.GlobalIdentifier,
                        ProviderIdentifier = Device.Instance.DefaultPaymentGateway.Identifier,
                        ProviderName = Device.Instance.DefaultPaymentGateway.Name,
                        EncryptedExpiryMonth = ccDetails.EncryptedExpiryMonth,
                        EncryptedExpiryYear = ccDetails.EncryptedExpiryYear,
                        KeyVersion = ccDetails.KeyVersion

                    };
                    var savedSuccessCcs = await SaveCreditCardToBase(ccDetails, schedule);
                    if (savedSuccessCcs != null)
                    {
                        // The backend returns the full registered list; each card up to the
                        // matching one is stamped with the default gateway id, and the loop stops
                        // at the match.
                        foreach (var cc in savedSuccessCcs)
                        {
                            cc.RegisteredPaymentGatewayID = Device.Instance.DefaultPaymentGateway.Identifier;
                            // A card matches when its RCCI equals the new one and either its
                            // global provider identifier or its provider identifier equals the
                            // default gateway's.
                            if (cc.RCCI == schedule.RCCI && (cc.ProviderGlobalIdentifier == Device.Instance.DefaultPaymentGateway.GlobalIdentifier ||
                                cc.ProviderIdentifier == Device.Instance.DefaultPaymentGateway.Identifier))
                            {
                                schedule.Identifier = cc.Identifier;
                                break;
                            }
                        }
                        schedule.RegisteredPaymentGatewayID = Device.Instance.DefaultPaymentGateway.Identifier;
                        var location = Device.Instance.UserSelectedLocation ?? Device.Instance.LastKnownLocation;
                        // Storage and memory receive the same list for the same location, so both
                        // caches agree.
                        SaveRegisteredCreditCardsToStorage(savedSuccessCcs, location);
                        SaveRegisteredCreditCardsToMemory(savedSuccessCcs, location);
                        return true;
                    }
                    else
                    {
                        // When the backend save fails, the gateway registration is removed again;
                        // its result is ignored and the method still returns false.
                        await DeleteCreditCardFromPaymentGateway(schedule);
                    }
                }
            }
            catch (Exception ex)
            {
                SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(ex, "Error on credit card saving");
                return false;
            }
            return false;
        }

        private async Task<RcciResult> SaveCreditCardDetailsToPaymentGateway(CCRegistrationDetails ccDetails)
        {
            // Registration always targets the default gateway, whereas deletion first looks up the
            // card's provider settings.
            var requestUrl = Encryptor.Decrypt(Device.Instance.DefaultPaymentGateway.Url);
            GatewayService.SetServiceUrl(requestUrl);
            var customerId = Device.Instance.CustomerDetails.CreditCardCustomerID;
            var rcciResult = await GatewayService.RegisterCreditCardInformationAsync(customerId, ccDetails);
            if (rcciResult != null && rcciResult.ResultStatus == RcciStatus.Success)
            {
                return rcciResult;
            }
            return null;
        }

        private async Task<CreditCardSchedule[]> SaveCreditCardToBase(CCRegistrationDetails ccDetails, CreditCardSchedule schedule)
        {
            var homeUrl = string.Empty;
            if (!Device.Instance.IsRoaming)
            {
                homeUrl = Device.Instance.HomeSystemURL;
            }
            // The caller has already encrypted the card's fields with the key of the zero-based
            // UTC month; KeyVersion is that month one-based, e.g. 1 for January.
            ccDetails.KeyVersion = DateTime.UtcNow.Month;
            // The backend receives the masked number, which the caller has already encrypted, in
            // place of the card number.
            ccDetails.CardNumber = ccDetails.MaskedCardNumber;
            var saveResponse = await App.CreditCardRegistrationService.AddCreditCardAsync(Device.Instance.LastKnownLocation, ccDetails, schedule, null, homeUrl);
            // A missing Data payload or a failed header returns null, which the caller treats as a
            // failed save.
            if (saveResponse?.Data != null && saveResponse.Header.Success)
            {
                return saveResponse.Data.RegisteredCards.ToArray();
            }
            return null;
        }

        public bool IsRegisteredCreditCardExpired()
        {
            var location = Device.Instance.UserSelectedLocation ?? Device.Instance.LastKnownLocation;
            // Expiry is judged from the stored cards for the current location, not from the
            // in-memory list; an empty store gives false.
            var cachedCards = GetRegisteredCreditCardsFromStorage(location);
            foreach (var creditCardSchedule in cachedCards)
            {
                if (creditCardSchedule.IsExpired)
                    return true;
            }
            return false;
        }
    }
}
