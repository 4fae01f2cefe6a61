/*
 * Refreshes the home screen's shared data, which lives on the Device singleton and in several
 * manager singletons. DataSetupAsync loads cached operator contact details, then asks for fresh
 * ones. If a home system URL is set, it also fetches the account, brings four account flags into
 * line with the account's required-field settings, and saves the result to memory and local
 * storage. PopulateHistoryData runs on a background task: it fetches booking history and derives
 * recent locations from it, then stores the login response, sets up sharing settings and shows any
 * promotion on the main thread. BookingEstimationCalculation requests a fare estimate for a
 * carousel item.
 */
using GalaSoft.MvvmLight;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FenvaDor.Managers;
using Xamarin.Forms;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.ViewModels
{
    public partial class HomeScreenViewModel : ViewModelBase, INotifyPropertyChanged
    {
        public async Task DataSetupAsync()
        {
            var location = Device.Instance.LastKnownLocation;
            var isRoaming = Device.Instance.IsRoamingLocation(location);
            ConfigureFavourites();
            // The cached copy is placed on Device before the network call, so Device holds contact
            // details even when the request fails. The cache's data stamp, or null when nothing is
            // cached, is sent with the request.
            var operatorContactDetails = IsolatedStorageManager<GetServiceProviderDetailsResponseData>
                .RetrieveFromIsolatedStorage("OperatorContactDetails");
            Device.Instance.ServiceProvidersContactDetails = operatorContactDetails;
            var validatedDataStamp = operatorContactDetails == null
                ? null
                : operatorContactDetails.ServiceProviders.DataStamp;

            var homeBookerSystemURL = string.Empty;
            // When roaming, an empty string is passed instead of the home system URL.
            if (!isRoaming)
            {
                homeBookerSystemURL = Device.Instance.HomeSystemURL;
            }

            var contactsResponse = await App.AppRequestService
                .GetOperatorContactDetails(location, validatedDataStamp,
                    OnContactDetailsRetrievalError, homeBookerSystemURL);
            // The cache and the Device copy are replaced only by a successful response with
            // non-null provider data. Otherwise the cached copy loaded above stays in place.
            if (contactsResponse?.Header.Success == true)
            {
                if (contactsResponse.Data?.ServiceProviders?.Data != null)
                {
                    IsolatedStorageManager<GetServiceProviderDetailsResponseData>
                        .AddToIsolatedStorage("OperatorContactDetails", contactsResponse.Data);
                    Device.Instance.ServiceProvidersContactDetails = contactsResponse.Data;
                }
            }

            // With no home system URL, every account step is skipped. The contact details above
            // are still refreshed.
            if (string.IsNullOrEmpty(Device.Instance.HomeSystemURL))
                return;
            var responseAccountDetails = await App.UserService.GetAccountDetails(location,
                null, Device.Instance.HomeSystemURL);
            GetAccountDetailsResponseData accountDetailsObjResponse;

            if (responseAccountDetails?.Data?.Account != null && responseAccountDetails.Header.Success)
            {
                var account = responseAccountDetails.Data?.Account;

                // Required fields are fetched only for a non-blank account number. Otherwise the
                // account is saved exactly as it was returned.
                if (!string.IsNullOrWhiteSpace(account?.AccountNumber))
                {
                    var responseRequiredDetails = await App.AccountService
                        .GetAccountRequiredFields(Device.Instance.LastKnownLocation,
                            new AccountUserIdentifier
                            {
                                AccountNumber = account?.AccountNumber,
                                AccountPIN = account?.AccountPIN,
                                UserNumber = account?.UserNumber,
                                UserPIN = account?.UserPIN
                            }, null, Device.Instance.HomeSystemURL);

                    // Becomes true when any of the four synced fields differs between the account
                    // and the required-field data. It stays false when the required-field request
                    // returns no data.
                    var accountDataToChange = false;
                    if (responseRequiredDetails?.Data != null)
                    {
                        var accDetails = responseRequiredDetails.Data;

                        // These three branches together copy the server's ExternallyVerified value
                        // whenever it differs from the account's, including when it becomes null.
                        // For example, account true and server false sets the flag and changes the
                        // account to false. When both values are null, nothing changes.
                        if (accDetails.ExternallyVerified != null && account?.ExternallyVerified != null)
                        {
                            if (accDetails.ExternallyVerified != account.ExternallyVerified)
                            {
                                accountDataToChange = accDetails.ExternallyVerified != account.ExternallyVerified;
                                account.ExternallyVerified = accDetails.ExternallyVerified;
                            }
                        }
                        else if (accDetails.ExternallyVerified == null && account?.ExternallyVerified != null)
                        {
                            accountDataToChange = true;
                            account.ExternallyVerified = null;
                        }
                        else if ((accDetails.ExternallyVerified != null) && (account?.ExternallyVerified == null))
                        {
                            accountDataToChange = true;
                            account.ExternallyVerified = accDetails.ExternallyVerified;
                        }

                        // Uses the same three-way null-aware comparison as ExternallyVerified,
                        // applied to RequiresCoPayment.
                        if (accDetails.RequiresCoPayment != null && account?.RequiresCoPayment != null)
                        {
                            if (accDetails.RequiresCoPayment != account.RequiresCoPayment)
                            {
                                accountDataToChange = (accDetails.RequiresCoPayment != account.RequiresCoPayment);
                                account.RequiresCoPayment = accDetails.RequiresCoPayment;
                            }
                        }
                        else if (accDetails.RequiresCoPayment == null && account?.RequiresCoPayment != null)
                        {
                            accountDataToChange = true;
                            account.RequiresCoPayment = null;
                        }
                        else if (accDetails.RequiresCoPayment != null && account?.RequiresCoPayment == null)
                        {
                            accountDataToChange = true;
                            account.RequiresCoPayment = accDetails.RequiresCoPayment;
                        }

                        // OrderNumberRequired and AllowFreeFormCostCentre are compared directly,
                        // and any inequality copies the server value.
                        if (accDetails.OrderNumberRequired != account?.OrderNumberRequired)
                        {
                            accountDataToChange = true;
                            account.OrderNumberRequired = accDetails.OrderNumberRequired;
                        }

                        if (accDetails.AllowFreeFormCostCentre != account?.AllowFreeFormCostCentre)
                        {
                            accountDataToChange = true;
                            account.AllowFreeFormCostCentre = accDetails.AllowFreeFormCostCentre;
                        }
                    }

                    // Changed flags are pushed back to the user service only when at least one
                    // field differed. This avoids a change request on every refresh.
                    if (accountDataToChange)
                    {
                        await App.UserService.ChangeAccountDetailsAsync(Device.Instance.LastKnownLocation,
                            account, null, Device.Instance.HomeSystemURL);
                    }
                }

                // The details saved here are the response data read above, and the account's flag
                // updates were made on the object taken from that data.
                accountDetailsObjResponse = responseAccountDetails.Data;

                AccountManager.Instance.SaveAccountDetailsToMemory(accountDetailsObjResponse);
                AccountManager.Instance.SaveAccountDetailsToLocalStorage(accountDetailsObjResponse);
            }
            else
            {
                // AccountNotFound is handled apart from other failures. An empty account record
                // overwrites both the in-memory and stored copies instead of falling back to the
                // stored account.
                if (responseAccountDetails != null && !responseAccountDetails.Header.Success &&
                    responseAccountDetails.Header.ErrorCode == (int)Model.Common.Enums.ResponseErrorCode.AccountNotFound)
                {
                    // An empty details object replaces both the memory and stored copies for
                    // AccountNotFound.
                    accountDetailsObjResponse = new GetAccountDetailsResponseData();

                    AccountManager.Instance.SaveAccountDetailsToMemory(accountDetailsObjResponse);
                    AccountManager.Instance.SaveAccountDetailsToLocalStorage(accountDetailsObjResponse);
                }
                else
                {
                    // Any other outcome, such as a null response or a different error code, falls
                    // back to the stored details. When they hold no account, nothing is written.
                    // Otherwise they are saved back to memory and storage unchanged.
                    accountDetailsObjResponse = AccountManager.Instance.GetAccountDetailsFromLocalStorage();
                    if (accountDetailsObjResponse.Account == null)
                        return;
                    AccountManager.Instance.SaveAccountDetailsToMemory(accountDetailsObjResponse);
                    AccountManager.Instance.SaveAccountDetailsToLocalStorage(accountDetailsObjResponse);
                }
            }
        }

        public void PopulateHistoryData(LoginResponseData response)
        {
            // The work is started without being awaited, so the method returns before the history,
            // the login response or the promotion are set.
            Task.Run(async () =>
            {
                // Any exception while loading history is caught and ignored. The login response,
                // share settings and promotion steps below still run.
                try
                {
                    // The stored date of the last successful history request is sent with the
                    // request. It is moved forward only after a successful response.
                    var lastBookingListRequestDate = BookingManager.Instance.GetLastBookingListRequestDate();

                    var responseHistoryBookingList = await App.BookingsService.GetBookingsHistory(
                        Device.Instance.LastKnownLocation, lastBookingListRequestDate, OnBookingsRetrievalFailure, "");
                    if (responseHistoryBookingList?.Header.Success == true)
                    {
                        var bookingList = UpdateAndSortBookingsHistoryList(responseHistoryBookingList);
                        BookingManager.Instance.SaveBookingListToMemory(bookingList);
                        BookingManager.Instance.SaveBookingListToLocalStorage(bookingList);

                        // Identifiers of bookings whose driver rating has not been submitted are
                        // passed on for a rating status lookup.
                        var identifiers =
                            bookingList.FindAll(b => !b.DriverRatingSubmitted).Select(b => b.Identifier)
                                .ToList();
                        BookingManager.Instance.GetBookingRatingStatus(identifiers);

                        // A UTC timestamp is recorded only on success. After a failed request, the
                        // next call sends the older date again.
                        BookingManager.Instance.SaveLastBookingListRequestDate(DateTime.UtcNow);

                        // Recent pick-up and drop-off locations are generated from the same sorted
                        // list, with a count of 5 for each, and added to local storage.
                        var pickUpLocations = RecentLocationsManager.Instance
                            .GeneratePickUpLocationsListFromBookingsList(bookingList, 5);
                        var dropOffLocations = RecentLocationsManager.Instance
                            .GenerateDropOffLocationsListFromBookingsList(bookingList, 5);
                        RecentLocationsManager.Instance.AddPickUpLocationsToLocalStorage(pickUpLocations);
                        RecentLocationsManager.Instance.AddDropOffLocationsToLocalStorage(dropOffLocations);
                    }
                }
                catch (Exception)
                {

                }

                // The login response is set on Device only after the history step finishes or
                // fails, and ShareSettingsSetup runs after it.
                Device.Instance.LoginResponse = response;
                await ShareSettingsSetup();

                var promotionAd = await PromoCodesManager.Instance.GetPromotionCampaignDetails();

                if (promotionAd != null)
                {
                    // This code runs on a thread-pool task, so the bound UI properties are set on
                    // the main thread.
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        // Heading and body are joined with a single space, for example "Save" and
                        // "10% today" give "Save 10% today". The text is set even when
                        // PromotionAdsEnabled is false, which only hides the layout.
                        PromotionAdText = $"{promotionAd.PromotionCampaignHeading} {promotionAd.PromotionCampaignBody}";
                        ShowPromotionAdLayout = promotionAd.PromotionAdsEnabled;
                    });
                }
            });
        }

        #region Estimate Method's
        public async Task BookingEstimationCalculation(EstimateFareCarouselItem itemToCalculateWith)
        {
            // The carousel stays disabled until the estimate comes back.
            DisableFareEstimateCarouselUi = true;

            var estimationRequestData = GenerateServiceEstimateRequestData(itemToCalculateWith);
            // A user-selected location takes precedence over the last known one. A new token
            // source is created for each call and never cancelled here. Roaming sends an empty
            // string instead of the home system URL.
            var response = await App.BookingsService.FareEstimate(Device.Instance.UserSelectedLocation ?? Device.Instance.LastKnownLocation, estimationRequestData.Booking,
                estimationRequestData.RequestedDateType, OnBookingEstimationFailure, new CancellationTokenSource(), Device.Instance.IsRoaming ? string.Empty : Device.Instance.HomeSystemURL);
            var estimationData = response?.Data;
            if (estimationData != null)
            {
                // The estimate is kept only when at least one toll figure is nonzero. For example,
                // ExcTolls 0 and IncTolls 12.5 is stored, while both 0 leaves the previous
                // EstimateData in place.
                if (estimationData.ExcTolls != 0 || estimationData.IncTolls != 0)
                    EstimateData = estimationData;
            }
            // Re-enabling is reached only when the awaited calls above return without throwing.
            DisableFareEstimateCarouselUi = false;
        }
        #endregion
    }
}
