/*
 * Keeps the home screen's user data and service state in step with the home and remote booking
 * systems. It picks a default car type, creates bookings, and loads favourites, saved cards and
 * booking defaults. It also logs off, checks for nearby vehicles after a pause in map movement,
 * and switches between serviced and non-serviced layouts. Most state lives on the Device.Instance
 * singleton, and calls for the home system pass HomeSystemURL while calls for the remote system
 * pass an empty URL. Loads usually show cached data first, fetch fresh data, and fall back to the
 * cache when the fetch fails. UI changes go through BeginInvokeOnMainThread and MessagingCenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using FenvaDor.Interfaces;
using FenvaDor.Managers;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using FenvaDor.Utilities;
using MelbeMex.Helpers.Portable;
using Newtonsoft.Json;
using Xamarin.Forms;
using Device = FenvaDor.Singletons.Device;

namespace FenvaDor.ViewModels
{
    public partial class HomeScreenViewModel : ViewModelBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Resolves the default in this order: the device-level home or roaming default, then the
        /// fleet's DefaultCarTypeID, then the fleet's first car type. For example, with CarTypes
        /// [A, B, C] and DefaultCarTypeID equal to B's Identifier, the loop stops at index 1 and
        /// returns B. An ID that matches nothing returns A. The property is excluded from JSON
        /// serialization.
        /// </summary>
        [JsonIgnore]
        public CarType DefaultCarType
        {
            get
            {
                // The selected location wins over the current one. When neither passes
                // CheckIfLocationIsProvided, the device's last known location is used for the
                // roaming test.
                var checkLocation = _selectedLocation ?? _currentLocation;
                if (!CheckIfLocationIsProvided(checkLocation))
                {
                    checkLocation = Device.Instance.LastKnownLocation;
                }


                // The roaming test picks which device-level default applies. A null device default
                // does not end the lookup; it falls through to the fleet.
                if (!Device.Instance.IsRoamingLocation(checkLocation))
                {
                    var carType = Device.Instance.DefualtHomeCarType;
                    if (carType != null)
                    {
                        return carType;
                    }
                }
                else
                {
                    var carType = Device.Instance.DefualtRoamingCarType;
                    if (carType != null)
                    {
                        return carType;
                    }
                }

                // With no device default and no selected fleet, the result is null.
                if (_selectedFleet == null)
                    return null;
                if (!string.IsNullOrEmpty(_selectedFleet.DefaultCarTypeID))
                {
                    // carTypeindex counts the entries passed before a match. The found flag tells
                    // a match apart from running off the end, where the index would equal the
                    // list's count.
                    var carTypeindex = 0;
                    var found = false;
                    foreach (var carType in _selectedFleet.CarTypes)
                    {
                        if (carType.Identifier == _selectedFleet.DefaultCarTypeID)
                        {
                            found = true;
                            break;
                        }
                        carTypeindex++;
                    }

                    // Without a match the first entry is used, so the out-of-range index is never
                    // read.
                    if (!found)
                    {
                        return _selectedFleet.CarTypes[0];

                    }
                    return _selectedFleet.CarTypes[carTypeindex];
                }
                return _selectedFleet.CarTypes[0];
            }
        }

        #region public methods
        /// <summary>
        /// Sends the booking with the user-selected location, or the last known location when none
        /// is selected. OnBookingCreateFailure is passed as the failure callback, and url is passed
        /// through unchanged.
        /// </summary>
        public async Task<AppResponse<CreateBookingResponseData>> CreateBooking(Booking booking, BookingDateType dateType, string url = "")
        {
            var currentLoc = Device.Instance.UserSelectedLocation ?? Device.Instance.LastKnownLocation;
            return await App.BookingsService.CreateBooking(booking, dateType,
                currentLoc, OnBookingCreateFailure, url);


        }

        /// <summary>
        /// Handles the home system first and then the remote one, each awaited in turn. For each
        /// system the cached list is published to Device.Instance, its DataStamp is kept, and that
        /// stamp is sent with the fetch. The fetch result then goes to the matching cache update. A
        /// system with no cache sends a null timestamp.
        /// </summary>
        public async Task SetupFavourites(GEOStatus location)
        {
            string storedHomeFavouritesTimestamp = null;
            string storedRemoteFavouritesTimestamp = null;

            //show favourites stored in the cache before getting the latest
            var cachedHomeFavourites = IsolatedStorageManager<DataStampedResponse<List<FavouriteLocation>>>.
                RetrieveFromIsolatedStorage(
                    "HomeSavedFavourites");
            // The home cache is used only when its Data list is non-null. The remote cache below
            // is used whenever the stored object exists.
            if (cachedHomeFavourites?.Data != null)
            {
                // The home container is created before Utils.SetHomeFavourites receives the cached
                // list.
                if (Device.Instance.FavouriteHomeLocations == null)
                {
                    Device.Instance.FavouriteHomeLocations = new GetFavouritesResponseData();
                }

                Utils.SetHomeFavourites(cachedHomeFavourites);
                storedHomeFavouritesTimestamp = cachedHomeFavourites.DataStamp;
            }

            var homeUrl = Device.Instance.HomeSystemURL;
            // Getting the favourites from home system 
            var homeFavouritesResponse = await App.UserService.GetFavouriteLocationsAsync(location,
                   storedHomeFavouritesTimestamp, OnFavouritesLoadFailure, homeUrl);
            // Every fetched home favourite is flagged as belonging to the home system.
            // UpdateHomeFavouritesInCache sets the same flag again on the same list.
            if (homeFavouritesResponse?.Data?.Favourites?.Data != null)
            {
                foreach (var favouriteLocation in homeFavouritesResponse.Data.Favourites.Data)
                {
                    favouriteLocation.IsHomeSystemFavourite = true;
                }
            }
            // A null or failed response is passed as well, and the update method decides what to
            // keep.
            UpdateHomeFavouritesInCache(homeFavouritesResponse);

            //show favourites stored in the cache before getting the latest
            var cachedRemoteFavourites = IsolatedStorageManager<DataStampedResponse<List<FavouriteLocation>>>.
                RetrieveFromIsolatedStorage(
                    "RemoteSavedFavourites");
            if (cachedRemoteFavourites != null)
            {
                if (Device.Instance.FavouriteRemoteLocations == null)
                {
                    Device.Instance.FavouriteRemoteLocations = new GetFavouritesResponseData();
                }

                Device.Instance.FavouriteRemoteLocations.Favourites = cachedRemoteFavourites;
                storedRemoteFavouritesTimestamp = cachedRemoteFavourites.DataStamp;
            }

            // Getting the favourites from remote system if available
            var remoteFavouritesResponse = await App.UserService.GetFavouriteLocationsAsync(location,
                storedRemoteFavouritesTimestamp, OnFavouritesLoadFailure, "");
            // The remote update reports a failed response through OnFavouritesLoadFailure.
            UpdateRemoteFavouritesInCache(remoteFavouritesResponse);
        }

        /// <summary>
        /// Acts only on a successful response that carries a favourites list. The list is flagged,
        /// stored under HomeSavedFavourites and published. A failed response leaves cache and
        /// memory unchanged and, unlike the remote update, triggers no failure callback here.
        /// </summary>
        private void UpdateHomeFavouritesInCache(AppResponse<GetFavouritesResponseData> response)
        {
            // A null response makes the comparison null, which is not equal to true, so nothing
            // happens.
            if (response?.Header.Success == true)
            {
                if (response.Data?.Favourites?.Data != null)
                {
                    foreach (var favouriteLocation in response.Data.Favourites.Data)
                    {
                        favouriteLocation.IsHomeSystemFavourite = true;
                    }

                    IsolatedStorageManager<DataStampedResponse<List<FavouriteLocation>>>.AddToIsolatedStorage(
                        "HomeSavedFavourites", response.Data.Favourites);
                    if (Device.Instance.FavouriteHomeLocations == null)
                    {
                        Device.Instance.FavouriteHomeLocations = new GetFavouritesResponseData();
                    }

                    Utils.SetHomeFavourites(response.Data.Favourites);
                }
            }
        }

        /// <summary>
        /// A null response is ignored. A success with a list is stored under RemoteSavedFavourites
        /// and assigned to Device.Instance. A success without a list changes nothing. A failure
        /// passes the header's ErrorText to OnFavouritesLoadFailure.
        /// </summary>
        private void UpdateRemoteFavouritesInCache(AppResponse<GetFavouritesResponseData> response)
        {
            if (response == null)
                return;
            if (response.Header.Success)
            {
                if (response.Data?.Favourites?.Data != null)
                {
                    IsolatedStorageManager<DataStampedResponse<List<FavouriteLocation>>>.AddToIsolatedStorage(
                        "RemoteSavedFavourites", response.Data.Favourites);
                    if (Device.Instance.FavouriteRemoteLocations == null)
                    {
                        Device.Instance.FavouriteRemoteLocations = new GetFavouritesResponseData();
                    }

                    Device.Instance.FavouriteRemoteLocations.Favourites = response.Data.Favourites;
                }
            }
            else
            {
                OnFavouritesLoadFailure(new Exception(response.Header.ErrorText));
            }
        }



        /// <summary>
        /// Shows a processing message, then logs out with the current location. On an accepted
        /// logout it clears session state, clears the stored authentication and closes the message,
        /// and returns true. Any other result closes the message, shows a retry notice and returns
        /// false.
        /// </summary>
        public async Task<bool> LogOff()
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => MessagingCenter.Send("Logging Off....", "DisplayGenericProcerssingMessage"));
            var result = await App.SessionService.LogOut(_currentLocation, OnLogoutFailure);
            // A logout refused for an invalid session token is treated the same as success. The
            // session state is cleared in both cases.
            if ((result?.Header.Success == true ||
                (result?.Header.Success == false && result.Header.ErrorCode == (int)ResponseErrorCode.InvalidSessionToken))) // Logged Off
            {
                // Resets the booking list size to 10 and sets Utils.HostResponseNeeded before
                // clearing both copies of the login response.
                Device.Instance.NumberOfBookingsToBeDisplayed = 10;
                Utils.HostResponseNeeded = true;
                SharedSession.Instance.LoginResponse = null;
                Device.Instance.LoginResponse = null;
                Device.Instance.PasswordChanged = false;
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    // Overwrites the stored UserAuth entry with null on the main thread, together
                    // with the IsLoggedIn change and the completion messages.
                    IsolatedStorageManager<Authentication>.AddToIsolatedStorage(
                        "UserAuth", null);
                    IsLoggedIn = false;
                    MessagingCenter.Send("Log Off Successful", "LogOffSuccess");
                    MessagingCenter.Send("Logging Off....", "CloseGenericProcerssingMessage");
                });
                // The selection is cleared through the fields, not through the SelectedCarType and
                // SelectedFleet properties.
                _selectedCarType = null;
                _selectedFleet = null;
                return true;
            }
            else
            {
                // The processing message is closed before the failure notice is sent.
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                {
                    MessagingCenter.Send("Logging Off....", "CloseGenericProcerssingMessage");
                    MessagingCenter.Send("Logoff failed - please try again", "LogOffFailed");
                });
                return false;
            }
        }

        #endregion



        /// <summary>
        /// Each call cancels the previous token source and waits 400 ms, so only the last call in a
        /// burst fetches. For example, calls at 0 ms and 300 ms cancel the first wait, and only the
        /// second fetches, at about 700 ms. Exceptions are handled inside because the method is
        /// async void.
        /// </summary>
        public async void CheckNeabyVehicles()
        {
            // Nothing runs when the vehicle check is disabled or host response data has not
            // loaded.
            if (!CommonHelper.Instance.IsVehicleCheckEnabled())
                return;
            if (Device.Instance.HostResponseData == null) return;

            // The old source is cancelled only if it is not already cancelled, then replaced so
            // this call gets a fresh token.
            if (!VehicleTs.IsCancellationRequested)
                VehicleTs.Cancel();

            VehicleTs = new CancellationTokenSource();

            var token = VehicleTs.Token;
            try
            {
                await
                    //check if task is cancelled.
                    //The idea is to check near by vehicles only when user stops scrolling the map for 400 ms
                    Task.Delay(400, token);

                var vehiclesStatusResponse =
               await FareEstimateManager.Instance.GetNearByVehicles(SelectedFleet, SelectedCarType);

                // This checkpoint throws if a newer call cancelled the token during the fetch, so
                // a stale result is not shown.
                await Task.Delay(1, token);

                if (vehiclesStatusResponse.Header.Success)
                {
                    Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
                    {
                        ShowNearbyVehicles(vehiclesStatusResponse);
                    });
                }
            }
            catch (TaskCanceledException ex)
            {
            }
            catch (Exception ex)
            {
                // Any other error is reported through the crash manager resolved from SimpleIoc.
                SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(ex,
                    "Near by vehicle time estimation error");
            }
        }

        /// <summary>
        /// Fetches saved cards from the home system when its URL is known, and from the remote
        /// system when roaming is enabled. A failed response falls back to the cached cards
        /// for that system. The true flag marks storage and memory writes as belonging to the
        /// remote system.
        /// </summary>
        public async Task GetUserCreditCardsAsync()
        {
            var homeSysUrl = Device.Instance.HomeSystemURL;
            if (!string.IsNullOrEmpty(homeSysUrl))
            {
                var result = await App.CreditCardRegistrationService.GetCreditCardDetails(Device.Instance.LastKnownLocation,
                    OnCreditCardRetrievalFailure, homeSysUrl);

                // A null result matches neither branch and leaves the current home cards
                // unchanged. A failure reloads them from the CachedHomeSystemCreditCards cache.
                if (result != null && !result.Header.Success)
                    Device.Instance.RegisteredHomeCreditCards =
                        CreditCardManager.GetCreditCardRegistrationsFromCache("CachedHomeSystemCreditCards");
                else if (result?.Data != null)
                {
                    CreditCardsManager.Instance.SaveRegisteredCreditCardsToStorage(result.Data.RegisteredCards);
                    CreditCardsManager.Instance.SaveRegisteredCreditCardsToMemory(result.Data.RegisteredCards);
                }
            }
            // The remote fetch needs loaded config with RoamingEnabled set. It uses
            // _selectedLocation where the home fetch uses the last known location.
            if (Device.Instance.ConfigResponseData != null && Device.Instance.ConfigResponseData.RoamingEnabled)
            {
                var remoteResult = await App.CreditCardRegistrationService.GetCreditCardDetails(_selectedLocation,
                   OnCreditCardRetrievalFailure, "");

                if (remoteResult != null && !remoteResult.Header.Success)
                    Device.Instance.RegisteredRemoteCreditCards =
                        CreditCardManager.GetCreditCardRegistrationsFromCache("CachedRemoteSystemCreditCards");
                else if (remoteResult?.Data != null)
                {
                    CreditCardsManager.Instance.SaveRegisteredCreditCardsToStorage(remoteResult.Data.RegisteredCards, true);
                    CreditCardsManager.Instance.SaveRegisteredCreditCardsToMemory(remoteResult.Data.RegisteredCards, true);
                }
            }
        }

        /// <summary>
        /// A non-roaming selection loads home defaults using the home city's coordinates and home
        /// URL. Remote defaults load when roaming or when loadRemoteDefaults is true. For example,
        /// non-roaming with loadRemoteDefaults false loads only home defaults. A roaming selection
        /// skips home and loads remote defaults at the selected or current location.
        /// </summary>
        public async Task RetrieveUserDefaultsAsync(bool loadRemoteDefaults = true)
        {
            var homeSysCITYLAT = "";
            var homeSysCITYLONG = "";
            var homeSysUrl = "";
            var isRoamingLocationSelected = false;

            var CheckLocation = _selectedLocation ?? _currentLocation;

            // The roaming test looks at _selectedLocation alone, while CheckLocation is only the
            // fallback for the remote call.
            if (!Device.Instance.IsRoamingLocation(_selectedLocation))
            {
                homeSysCITYLAT = Device.Instance.CityLat;
                homeSysCITYLONG = Device.Instance.CityLng;
                homeSysUrl = Device.Instance.HomeSystemURL;
                CheckLocation = new GEOStatus
                {
                    Latitude = Convert.ToDouble(homeSysCITYLAT),
                    Longitude = Convert.ToDouble(homeSysCITYLONG),
                    Speed = 0
                };
            }
            else
            {
                isRoamingLocationSelected = true;
            }

            if (!isRoamingLocationSelected)
            {
                var result = await App.UserService.GetUserDefaultsAsync(CheckLocation, OnUserDefaultsLoadFailure, homeSysUrl);
                // On success the defaults are both published and saved locally. Otherwise the
                // locally saved defaults are used, and SetupDefaultFleet runs with the city
                // location.
                if (result?.Header.Success == true)
                {
                    Device.Instance.DefaultHomePreferences = result.Data.BookingDefaults;
                    UserManager.Instance.SaveUserDafaultSettingsToLocalStorage(result.Data.BookingDefaults);
                }
                else
                {
                    Device.Instance.DefaultHomePreferences = UserManager.Instance.GetUserDafaultSettingsFromLocalStorage();
                    SetupDefaultFleet(CheckLocation);
                }
            }

            if (isRoamingLocationSelected || loadRemoteDefaults)
            {
                await LoadRemoteSystemDefaults(CheckLocation);
            }
        }

        /// <summary>
        /// Fetches remote defaults with an empty URL. A success with data is published as roaming
        /// preferences and saved with the true flag. Any other outcome reads the stored roaming
        /// defaults, also with the true flag.
        /// </summary>
        private async Task LoadRemoteSystemDefaults(GEOStatus CheckLocation)
        {
            var result = await App.UserService.GetUserDefaultsAsync(CheckLocation, OnUserDefaultsLoadFailure, "");
            if (result?.Header.Success == true && result.Data != null)
            {
                Device.Instance.DefaultRoamingPreferences = result.Data?.BookingDefaults;
                UserManager.Instance.SaveUserDafaultSettingsToLocalStorage(result.Data.BookingDefaults, true);
            }
            else
            {
                Device.Instance.DefaultRoamingPreferences = UserManager.Instance.GetUserDafaultSettingsFromLocalStorage(true);
            }
        }

        /// <summary>
        /// Rebuilds both favourites containers from the cache alone, with no network call.
        /// Afterwards each container's Favourites is non-null, and an empty DataStampedResponse
        /// stands in when nothing is cached. When service settings are loaded, the fleet details
        /// are announced on FleetConfigUpdate on the main thread.
        /// </summary>
        public void ConfigureFavourites()
        {
            Device.Instance.FavouriteHomeLocations = new GetFavouritesResponseData();
            Device.Instance.FavouriteRemoteLocations = new GetFavouritesResponseData();

            var cachedHomeFavourites = IsolatedStorageManager<DataStampedResponse<List<FavouriteLocation>>>.
             RetrieveFromIsolatedStorage(
                 "HomeSavedFavourites");
            if (cachedHomeFavourites != null)
            {
                Device.Instance.FavouriteHomeLocations.Favourites = cachedHomeFavourites;
            }
            else
            {
                Device.Instance.FavouriteHomeLocations.Favourites = new DataStampedResponse<List<FavouriteLocation>>();
            }

            var cachedRemoteFavourites = IsolatedStorageManager<DataStampedResponse<List<FavouriteLocation>>>.
            RetrieveFromIsolatedStorage(
                "RemoteSavedFavourites");
            if (cachedRemoteFavourites != null)
            {
                Device.Instance.FavouriteRemoteLocations.Favourites = cachedRemoteFavourites;
            }
            else
            {
                Device.Instance.FavouriteRemoteLocations.Favourites = new DataStampedResponse<List<FavouriteLocation>>();
            }

            if (Device.Instance.ServiceResponseData?.ServiceSettings?.Data != null)
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() => MessagingCenter.Send(Device.Instance.FleetDetails, "FleetConfigUpdate"));
            }
        }



        /// <summary>
        /// Re-queries service availability only when the location has moved beyond a distance
        /// threshold from the last stored service response. Inside the home area the query uses the
        /// home city centre and home URL. Outside it, the query uses the selected point with an
        /// empty URL and also looks up its time zone. Cancellation surfaces at the Task.Delay(1,
        /// token) checkpoints.
        /// </summary>
        public async Task CheckServiceAvailability(GEOStatus selectedLocation, CancellationToken token)
        {
            try
            {
                var isLocationInsideHomeSysBoundries =
                    Utilities.LocationHelper.Instance.IsLocationWithinHomeArea(selectedLocation);
                var locationUtilities = Xamarin.Forms.DependencyService.Get<ILocationUtilities>();
                // Distance is measured from the location held in the last stored service response.
                var distance = locationUtilities.GetDistance(selectedLocation, Device.Instance.ServiceResponseData?.Location);

                if (isLocationInsideHomeSysBoundries)
                {
                    // Within the threshold no request is made, and the serviced layout is shown.
                    if (distance > DistanceToCheckServiceResponse)
                    {
                        var geoLoc = new GEOStatus
                        {
                            Latitude = Convert.ToDouble(Device.Instance.CityLat),
                            Longitude = Convert.ToDouble(Device.Instance.CityLng),
                            Speed = 0
                        };


                        // The checkpoint before the request stops a cancelled check early. The one
                        // after stops a cancelled check from applying its response.
                        await Task.Delay(1, token);

                        //Checking service availability
                        var serviceResponse = await
                            App.BookingsService.CheckServiceAvailability(geoLoc, null, Device.Instance.HomeSystemURL);

                        await Task.Delay(1, token);

                        if (serviceResponse?.Header.Success == true)
                        {
                            // The response passes through ConfigurationHelper.CheckResponse before
                            // it is published and persisted under ServiceResponse.
                            Device.Instance.ServiceResponseData =
                                ConfigurationHelper.Instance.CheckResponse(serviceResponse.Data, geoLoc);
                            IsolatedStorageManager<ServiceResponseData>.AddToIsolatedStorage(
                                "ServiceResponse",
                                Device.Instance.ServiceResponseData);
                            SwapUiFromNonServicedModeToNormal();
                        }

                        // Home defaults load only when none are in memory. Stored settings are
                        // assigned first so a value exists while the fetch is awaited. On failure,
                        // ErrorText is reported (a null result gives a null message) and
                        // SetupDefaultFleet uses the city centre.
                        if (Device.Instance.DefaultHomePreferences == null)
                        {
                            Device.Instance.DefaultHomePreferences =
                                UserManager.Instance.GetUserDafaultSettingsFromLocalStorage();
                            var result =
                                await App.UserService.GetUserDefaultsAsync(geoLoc, OnUserDefaultsLoadFailure,
                                    Device.Instance.HomeSystemURL);
                            if (result?.Header.Success == true)
                            {
                                Device.Instance.DefaultHomePreferences = result.Data.BookingDefaults;
                                UserManager.Instance.SaveUserDafaultSettingsToLocalStorage(result.Data.BookingDefaults);
                            }
                            else
                            {
                                Device.Instance.DefaultHomePreferences =
                                    UserManager.Instance.GetUserDafaultSettingsFromLocalStorage();
                                OnUserDefaultsLoadFailure(new Exception(result?.Header.ErrorText));
                                SetupDefaultFleet(geoLoc);
                            }
                        }
                    }
                    else
                    {
                        ShowServicedAreaUi();
                    }

                    // Inside the home area the booking always takes the home time zone, whether or
                    // not a request was made.
                    CurrentBooking.TimeZoneInfo = Device.Instance.HomeTimeZoneInfo;
                }

                // This test is the complement of the one above, so exactly one of the two blocks
                // runs.
                if (!isLocationInsideHomeSysBoundries)
                {
                    if (distance > DistanceToCheckNonServiceAndRoamingAreasResponse)
                    {
                        // Any exception in this block, including cancellation from its
                        // checkpoints, ends the remaining steps here and is not rethrown to the
                        // outer handler.
                        try
                        {
                            await Task.Delay(1, token);

                            //Checking service availability
                            var serviceResponse = 
                                await App.BookingsService.CheckServiceAvailability(selectedLocation, null, "");
                            await Task.Delay(1, token);

                            if (serviceResponse?.Header.Success == true && serviceResponse.Data != null)
                            {
                                // The fare estimate is cleared whenever a successful response with
                                // data arrives, before the layout is chosen.
                                MessagingCenter.Send("ClearEstimate",
                                    "ClearFareEstimate");
                                // A non-serviced response only switches the layout and keeps the
                                // stored service response. A serviced one replaces and persists
                                // it.
                                if (!serviceResponse.Data.IsServiced)
                                    ShowNonServicedAreaUi();
                                else
                                {
                                    ShowServicedAreaUi();
                                    Device.Instance.ServiceResponseData =
                                        ConfigurationHelper.Instance.CheckResponse(serviceResponse.Data,
                                            selectedLocation);
                                    IsolatedStorageManager<ServiceResponseData>.AddToIsolatedStorage(
                                        "ServiceResponse",
                                        Device.Instance.ServiceResponseData);
                                }
                            }

                            //Getting the LOcal time zone Info of the roaming location IF it is not in the region
                            var roamingTimeZoneInfo =
                                await
                                    GoogleSearchInterface.Instance.GetLocalTimeZoneInfo(selectedLocation.Latitude,
                                        selectedLocation.Longitude);

                            // The time zone lookup runs whatever the service response was, and its
                            // result is applied to the booking only when non-null.
                            if (roamingTimeZoneInfo != null)
                            {
                                Device.Instance.RoamingTimeZoneInfo = new Model.Entities.TimeZone(roamingTimeZoneInfo);
                                CurrentBooking.TimeZoneInfo = Device.Instance.RoamingTimeZoneInfo;
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                    }
                    else if (!String.IsNullOrEmpty(Device.Instance.ServiceResponseData?.ServiceFailureMessage) && !Device.Instance.ServiceResponseData.IsServiced)
                    {
                        //Swapping in Corresponding UI
                        ShowNonServicedAreaUi();
                    }
                }
            }
            catch (TaskCanceledException ex)
            {
            }
        }

        /// <summary>
        /// Runs on the main thread. It hides the non-service and login layouts and shows the
        /// logged-in container.
        /// </summary>
        private void ShowServicedAreaUi()
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                ShowNonServiceAreaLayout = false;
                ShowLoggedInContainer = true;
                ShowLoginLayout = false;
            });
        }

        /// <summary>
        /// The reverse of ShowServicedAreaUi: only the non-service layout is shown, set on the main
        /// thread.
        /// </summary>
        private void ShowNonServicedAreaUi()
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                ShowLoggedInContainer = false;
                ShowLoginLayout = false;
                ShowNonServiceAreaLayout = true;
            });
        }

        /// <summary>
        /// When logged out, only ShowLoginLayout is set, directly on the calling thread, and the
        /// other flags are left as they are. When logged in, the main thread hides the non-service
        /// layout and shows the logged-in container. Each flag is assigned only when it differs
        /// from the wanted value.
        /// </summary>
        private void SwapUiFromNonServicedModeToNormal()
        {
            if (!IsLoggedIn)
            {
                ShowLoginLayout = true;
                return;
            }
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                if (ShowNonServiceAreaLayout)
                {
                    ShowNonServiceAreaLayout = false;
                }
                if (!ShowLoggedInContainer)
                {
                    ShowLoggedInContainer = true;
                }
            });
        }
    }
}
