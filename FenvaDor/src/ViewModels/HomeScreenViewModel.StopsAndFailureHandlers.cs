/*
 * Manages the booking's drop-off address and its list of extra stops, loads remarks for a selected
 * location, and picks the default fleet and its settings from the device's current location.
 * Booking and service failures are reported by sending MessagingCenter messages from the main
 * thread, usually a close-processing message first and then an alert. Extra stops are kept as an
 * array on CurrentBooking, which is rebuilt on each change, and AdditionalStopsViewIDs is kept in
 * step with it by 1-based stop number. After most changes ShowExtraStops or DropOffAddress is
 * raised so bound views refresh. Dispose removes message subscriptions and cancels _cts.
 */
using FenvaDor.Model.Entities;
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.ComponentModel;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using FenvaDor.Singletons;
using FenvaDor.Model.Responses;
using FenvaDor.Model.Common.Enums;
using Device = FenvaDor.Singletons.Device;
using System.Linq;
using FenvaDor.Interfaces;
using FenvaDor.Droid.MelbeMex.Managers;
using GalaSoft.MvvmLight.Views;

namespace FenvaDor.ViewModels
{
    public partial class HomeScreenViewModel : ViewModelBase, INotifyPropertyChanged
    {
        public void ResetDestinationAddress()
        {
            var destAddress = new BookingLocation();

            // The comparison with false only matches an explicit false, so when the settings chain
            // is null the destination is treated as optional and gets the optional text.
            if (Device.Instance.ServiceResponseData?.ServiceSettings?.Data?.BookingDestinationOptional == false)
            {
                destAddress.Address.StreetName = DefaultDestinationText;
                destAddress.Address.Locality1 = DefaultDestinationRequiredText;
                this.DropOffAddress = destAddress;
            }
            else
            {
                destAddress.Address.StreetName = DefaultDestinationText;
                destAddress.Address.Locality1 = DefaultDestinationOptionalText;
                this.DropOffAddress = destAddress;
            }

            // This runs after DropOffAddress has been assigned, so it changes the address object
            // that was just handed over; the property change notifications are raised only after
            // this step.
            destAddress.Address.GEOLocation = new GEOLocation();
            RaisePropertyChanged(() => DropOffAddress);
            RaisePropertyChanged(() => ShowExtraStops);
        }

        /// <summary>
        /// Promotes the last extra stop to destination, e.g. stops A, B, C become destination C
        /// with stops A, B.
        /// </summary>
        public void MoveLastAdditionalStopIntoDestination()
        {
            if (CurrentBooking.ExtraStops == null || CurrentBooking.ExtraStops.Length == 0)
                return;
            
            DropOffAddress = CurrentBooking.ExtraStops[CurrentBooking.ExtraStops.Length - 1];

            // The new array is one shorter and copies every stop except the last, keeping their
            // order.
            var remainingStops = new BookingLocation[CurrentBooking.ExtraStops.Length - 1];
            for (int i = 0; i < CurrentBooking.ExtraStops.Length - 1; i++)
                remainingStops[i] = CurrentBooking.ExtraStops[i];
            CurrentBooking.ExtraStops = remainingStops;

            // ExtraStops has already been shortened, so Length + 1 is the old count, which is the
            // 1-based number of the moved stop; with three stops this removes ID 3.
            AdditionalStopsViewIDs.Remove(CurrentBooking.ExtraStops.Length + 1);
            
            RaisePropertyChanged(() => DropOffAddress);
            RaisePropertyChanged(() => ShowExtraStops);
        }

        public void RemoveAllExtraStops()
        {
            // Stops are cleared to null rather than to an empty array; AddExtraStop and
            // MoveLastAdditionalStopIntoDestination both handle null as no stops.
            // AdditionalStopsViewIDs is not changed here.
            CurrentBooking.ExtraStops = null;
            RaisePropertyChanged(() => ShowExtraStops);
        }

        /// <summary>
        /// additionalStopNumber is 1-based: removing stop 2 from A, B, C removes index 1 and leaves
        /// A, C.
        /// </summary>
        public void RemoveAdditionalStop(int additionalStopNumber)
        {
            // When ExtraStops is null the lifted comparison is false, so the array is skipped, yet
            // the view ID below is still removed.
            if (CurrentBooking.ExtraStops?.Length > additionalStopNumber - 1)
            {
                var stops = CurrentBooking.ExtraStops.ToList();
                stops.RemoveAt(additionalStopNumber - 1);
                CurrentBooking.ExtraStops = stops.ToArray();
            }

            AdditionalStopsViewIDs.Remove(additionalStopNumber);
            RaisePropertyChanged(() => ShowExtraStops);
        }

        public void AddExtraStop(BookingLocation extraStop)
        {
            var newStopIndex = 0;

            if (CurrentBooking.ExtraStops == null)
            {
                CurrentBooking.ExtraStops = new BookingLocation[1];
            }
            else
            {
                // The array is grown by one through a full copy rather than resized in place, so
                // CurrentBooking.ExtraStops is given a new array on every add.
                var extraStopsArray = new BookingLocation[CurrentBooking.ExtraStops.Length + 1];
                for (int i = 0; i < CurrentBooking.ExtraStops.Length; i++)
                {
                    extraStopsArray[i] = CurrentBooking.ExtraStops[i];
                }
                CurrentBooking.ExtraStops = extraStopsArray;

                newStopIndex = extraStopsArray.Length - 1;
            }

            // newStopIndex stays 0 for a fresh one-slot array. Otherwise it is the new last
            // index, so the stop is always appended at the end; two existing stops give a new
            // index of 2.
            CurrentBooking.ExtraStops[newStopIndex] = extraStop;
            RaisePropertyChanged(() => ShowExtraStops);
        }

        public async Task LoadRemarks(GEOStatus selectedLocation)
        {
            // The location is stored before the await, so it is set even when the remarks request
            // fails.
            _selectedLocation = selectedLocation;
            AppResponse<RemarksResponseData> remarksResponse;
            // Roaming locations are queried with an empty system URL, while home locations use the
            // device's HomeSystemURL.
            if (Device.Instance.IsRoamingLocation(selectedLocation))
            {
                remarksResponse = await App.BookingsService.GetRemarks(selectedLocation, null, null, "");
            }
            else
            {
                remarksResponse = await App.BookingsService.GetRemarks(selectedLocation, null, null, Device.Instance.HomeSystemURL);
            }
            // Only a successful response replaces the stored remarks; a null or unsuccessful one
            // leaves the previous RemarksResponseData in place.
            if (remarksResponse?.Header.Success == true)
            {
                Device.Instance.RemarksResponseData = remarksResponse.Data;
            }
        }

        private void OnTAndCAcceptFailure(Exception ex)
        {
            // Each failure handler marshals to the main thread because MessagingCenter subscribers
            // update the UI.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                MessagingCenter.Send("Accepting Conditions....", "CloseGenericProcerssingMessage");
                MessagingCenter.Send(new AlertMessageDetails { Header = "", Message = "The atempt to accept the Terms And Conditions and Privacy Policy failed. Please try again later" }, "DisplayNotification");
            });
        }
        
        private void OnBookingUpdateFailed(Exception ex)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                MessagingCenter.Send(new AlertMessageDetails { Header = "Update Failed", Message = ex.Message },
                    "DisplayUserAlert");
            });
        }

        private void OnLogoutFailure(Exception ex)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                MessagingCenter.Send("Logging Off....", "CloseGenericProcerssingMessage");
                MessagingCenter.Send($"Logoff failed for the following reason: {ex.Message}", "LogOffFailed");
            });
        }


        private void OnContactDetailsRetrievalError(Exception ex)
        {
        }
        private void OnFavouritesLoadFailure(Exception ex)
        {
        }

        private void OnBookingsRetrievalFailure(Exception ex)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                MessagingCenter.Send("Finished retrieving bookings history....", "CloseGenericProcerssingMessage");
            });
        }
        
        private void OnCreditCardRetrievalFailure(Exception ex)
        {
        }

        private void OnUserDefaultsLoadFailure(Exception ex)
        {
        }

        private void OnBookingCreateFailure(Exception ex)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                MessagingCenter.Send("Creating booking", "CloseGenericProcerssingMessage");
                MessagingCenter.Send($"{ex.Message}", "BookingCreationFailed");
            });
        }

        /// <summary>
        /// Only AccountExternalVerificationFailed gets its own message key; every other code,
        /// whether listed or not and including null, ends in the same BookingCreationFailed message
        /// carrying the exception text.
        /// </summary>
        private void OnBookingCreateFailure(Exception ex, ResponseErrorCode? errorCode)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                MessagingCenter.Send("Creating booking", "CloseGenericProcerssingMessage");
                if (errorCode == ResponseErrorCode.AccountExternalVerificationFailed)
                    MessagingCenter.Send($"{ex.Message}", "BookingCreationFailedExternalAccountValidation");
                else if (errorCode == ResponseErrorCode.UserSuspended ||
                         errorCode == ResponseErrorCode.InvalidAlternateAccountName ||
                         errorCode == ResponseErrorCode.RequestedRunNotAllowed ||
                         errorCode == ResponseErrorCode.AccountAndAlternateAccountSpecified ||
                         errorCode == ResponseErrorCode.InvalidAccountUserDOB ||
                         errorCode == ResponseErrorCode.NoAlternateAccountRequiredFieldsProvided ||
                         errorCode == ResponseErrorCode.InvalidRequiredFieldsFormat ||
                         errorCode == ResponseErrorCode.AccountExceededNumberOfAllowedTrips ||
                         errorCode == ResponseErrorCode.AccountWillExceedNumberOfAllowedTrips)
                    MessagingCenter.Send($"{ex.Message}", "BookingCreationFailed");
                else
                    MessagingCenter.Send($"{ex.Message}", "BookingCreationFailed");
            });
        }

        private void OnBookingCancelFailed(Exception ex)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                MessagingCenter.Send("Booking Cancellation Error....", "CloseGenericProcerssingMessage");
                MessagingCenter.Send("Booking Cancellation failed.", "BookingCancellationFailed");
            });
        }

        private void BookingCancellationSuccess()
        {
            // ShowAddressEntry is a bound UI property, so it is set on the main thread.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                ShowAddressEntry = true;
            });
        }


        /// <summary>
        /// The unsubscribe keys must match the subscribed message names exactly, including their
        /// spelling and case, or the subscriptions stay active.
        /// </summary>
        public void Dispose()
        {
            MessagingCenter.Unsubscribe<LoginResponseData>(this, "LoginSuccess");
            MessagingCenter.Unsubscribe<GEOStatus>(this, "NewMapLocationSelected");
            MessagingCenter.Unsubscribe<GEOStatus>(this, "NewLOcationAvailable");

            RemoveMessageSubscriptions();
            _cts?.Cancel();
            // Turned on while tearing down, so payment-type validation is skipped from then on.
            SkipValidationForPaymentType = true;
        }

        /// <summary>
        /// Picks a fleet and looks up its settings by Identifier, stopping at the first match in
        /// FleetSettings.
        /// </summary>
        void SetDefaultFleet()
        {
            // With a fleet already chosen, settings are looked up only when _fleetServiceSettings
            // is null, and the method returns either way without changing the fleet.
            if (_selectedFleet != null)
            {
                if (_fleetServiceSettings == null)
                {
                    var fleetSettings = Device.Instance.ServiceResponseData?.FleetSettings?.Data;
                    if (fleetSettings != null)
                    {
                        foreach (var fleetSetting in fleetSettings)
                        {
                            if (fleetSetting.Identifier == _selectedFleet.Identifier)
                            {
                                FleetServiceDetails = fleetSetting;
                                return;
                            }
                        }
                    }
                }
                return;
            }

            // The selected location wins over the current one; if the chosen value is null or at
            // (0, 0), the last known location is used instead.
            var location = _selectedLocation ?? _currentLocation;
            if (!CheckIfLocationIsProvided(location))
            {
                location = Device.Instance.LastKnownLocation;
            }

            // A location is only checked for roaming when the device itself is roaming; otherwise
            // the home fleet is chosen.
            var isRoaming = false;
            if (Device.Instance.IsRoaming)
            {
                isRoaming = Device.Instance.IsRoamingLocation(location);
            }
            SelectedFleet = !isRoaming ? Device.Instance.DefaultHomeFleet : Device.Instance.DefaultRoamingFleet;
            // When the chosen default fleet is null, SetupDefaultFleet handles the fallback and
            // car type and fleet settings are not set here.
            if (_selectedFleet == null)
            {
                SetupDefaultFleet(location, null, false);
                return;
            }

            SetSelectedCarType();
                    
            if (Device.Instance.ServiceResponseData?.FleetSettings?.Data != null)
            {
                foreach (var fleetSetting in Device.Instance.ServiceResponseData.FleetSettings.Data)
                {
                    if (fleetSetting.Identifier == _selectedFleet.Identifier)
                    {
                        FleetServiceDetails = fleetSetting;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// A point at exactly (0, 0) counts as no location; one nonzero coordinate is enough, so
        /// latitude 0 with longitude 151 counts as provided.
        /// </summary>
        public bool CheckIfLocationIsProvided(GEOStatus location)
        {
            return location != null && (location.Latitude != 0 || location?.Longitude != 0);
        }

        public bool CheckIfLocationIsProvided(GEOLocation location)
        {
            return location != null && (location.Latitude != 0 || location?.Longitude != 0);
        }

        /// <summary>
        /// A null argument is reported to the crash manager, with two flags showing which side was
        /// null, and the method returns false.
        /// </summary>
        public bool CheckIfLocationTheSame(GEOStatus location, GEOStatus location2)
        {
            if (location == null || location2 == null)
            {
                SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(new Exception($"CheckIfLocationTheSame1 error"), $"{location == null} " + $"{location2 == null}");
                return false;
            }

            // Both coordinates are converted to decimal and compared for exact equality, with no
            // tolerance.
            return (decimal)location.Latitude == (decimal)location2.Latitude && (decimal)location.Longitude == (decimal)location2.Longitude;
        }

        bool CheckIfLocationTheSame(GEOLocation location, GEOLocation location2)
        {
            if (location == null || location2 == null)
            {
                SimpleIoc.Default.GetInstance<ICrashManager>().ReportEvent(new Exception($"CheckIfLocationTheSame2 error"), $"{location == null} " + $"{location2 == null}");
                return false;
            }

            if ((decimal)location.Latitude != (decimal)location2.Latitude ||
                (decimal)location.Longitude != (decimal)location2.Longitude)
                return false;

            return true;
        }

        private void GetDestinationAddress()
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                // The flag tells the search screen whether a fare estimate is needed once a
                // destination has been picked.
                MessagingCenter.Send(new SearchParameters { FareEstimateRequiredAfterSearch = _fareEstimateRequiredAfterDestionationSelected }, "DisplaySearchScreen");
            });
        }

        /// <summary>
        /// Kept out of JSON serialization; false when no fleet is selected or its flag is null.
        /// </summary>
        [JsonIgnore]
        public bool IsPriceQuoteEnabled
        {
            get
            {
                return SelectedFleet?.PriceQuoteEnabled ?? false;
            }
        }

        [JsonIgnore]
        public String CarLabel
        {
            get
            {
                return BindingManager.Instance.GetCarLabel();
            }
        }

        void UpdateShowFareEstimate()
        {
            // Missing service settings or their data turn the fare estimate off; otherwise it is
            // shown only when EstimateFareEnabled is exactly true, so null also hides it.
            if (Device.Instance.ServiceResponseData.ServiceSettings == null ||
                Device.Instance.ServiceResponseData.ServiceSettings.Data == null)
            {
                ShowFareEstimate = false;
                return;
            }

            ShowFareEstimate = Device.Instance.ServiceResponseData?.ServiceSettings?.Data?.EstimateFareEnabled == true;
        }
    }
}
