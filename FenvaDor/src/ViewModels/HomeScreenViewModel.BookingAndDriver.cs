/*
 * Binds the home screen to the booking being built or tracked. Most properties read from or write
 * into CurrentBooking, and their setters raise change notifications for the display properties
 * that depend on them so bound views refresh. Changing the car type, payment method or pickup
 * location discards the current estimate and bid and reruns the fare estimate command. Fleet
 * settings copy their feature flags into the booking. Driver and address properties combine
 * booking data with host configuration and the ShowAddressEntry switch, and most setters
 * dereference CurrentBooking without a null check, so it must be assigned first.
 */
using System;
using System.ComponentModel;
using GalaSoft.MvvmLight.Command;
using Newtonsoft.Json;
using FenvaDor.Managers;
using FenvaDor.Model.Common;
using FenvaDor.Model.Common.Enums;
using FenvaDor.Model.Entities;
using FenvaDor.Model.Responses;
using FenvaDor.Singletons;
using System.Runtime.ExceptionServices;
using MelbeMex.Helpers.Portable;
using GalaSoft.MvvmLight;

namespace FenvaDor.ViewModels
{
    public partial class HomeScreenViewModel : ViewModelBase, INotifyPropertyChanged
    {
        #region FleetService

        /// <summary>
        /// A null value is ignored, so the previous settings stay in force. A non-null value is
        /// stored first, then its tips, bid, preferred-service flags and bid range are copied onto
        /// the current booking, and only after that are the three visibility items notified, so
        /// they read the updated flags.
        /// </summary>
        [JsonIgnore]
        public FleetServiceSettings FleetServiceDetails
        {
            get { return _fleetServiceSettings; }
            set
            {
                if (value == null)
                {
                    return;
                }
                _fleetServiceSettings = value;
                CurrentBooking.TipsEnabled = _fleetServiceSettings.TipsEnabled;
                CurrentBooking.BidEnabled = _fleetServiceSettings.FixedPriceBidEnabled;
                CurrentBooking.IsPreferredServiceEnabled = _fleetServiceSettings.PreferredServiceEnabled;
                CurrentBooking.FixedPriceBidRange = _fleetServiceSettings.FixedPriceBidRange;
                RaisePropertyChanged(() => ShowTipsItem);
                RaisePropertyChanged(() => ShowBidItem);
                RaisePropertyChanged(() => ShowPreferredServiceItem);
            }
        }
        #endregion

        /// <summary>
        /// This is a plain backing property with no change notification. Replacing the booking does
        /// not by itself refresh any of the bound properties that read through it.
        /// </summary>
        [JsonIgnore]
        public Booking CurrentBooking
        {
            get { return _currentBooking; }
            set { _currentBooking = value; }
        }

        /// <summary>
        /// The remark is also written onto the booking's pickup location, so CurrentBooking.Pickup
        /// must already exist when a remark is selected.
        /// </summary>
        [JsonIgnore]
        public Model.Common.NameIdentifierPair SelectedRemark
        {
            get { return _selectedRemark; }
            set
            {
                _selectedRemark = value;
                CurrentBooking.Pickup.Remark = value;
                RaisePropertyChanged(() => SelectedRemark);
            }
        }

        /// <summary>
        /// There is no equality check, so every assignment re-raises both display properties even
        /// when the number is unchanged.
        /// </summary>
        [JsonIgnore]
        public int VehicleDistanceInMinutes
        {
            get
            {
                return _vehicleDistanceInMinutes;
            }
            set
            {
                _vehicleDistanceInMinutes = value;
                RaisePropertyChanged(() => VehicleDistanceInMinutesDisplay);
                RaisePropertyChanged(() => VehicleDistanceInMinutesDisplayLabel);
            }
        }

        [JsonIgnore]
        public string VehicleDistanceInMinutesDisplay
        {
            get
            {
                return VehicleDistanceInMinutes.ToString();
            }
        }

        [JsonIgnore]
        public string VehicleDistanceInMinutesDisplayLabel
        {
            get
            {
                // Any value of 1 or less, including 0, gets the singular label. For example, 1
                // shows as "1 min" and 5 shows as "5 mins".
                return 1 >= VehicleDistanceInMinutes ? "min" : "mins";
            }
        }

        #region CarType

        /// <summary>
        /// Reselecting the same instance returns early, so no new estimate is requested. A
        /// different instance is stored both here and on the booking.
        /// </summary>
        [JsonIgnore]
        public CarType SelectedCarType
        {
            get { return _selectedCarType; }
            set
            {
                if (ReferenceEquals(_selectedCarType, value))
                {
                    return;
                }

                _selectedCarType = value;
                RaisePropertyChanged(() => SelectedCarType);
                CurrentBooking.CarType = value;

                // The carousel is disabled and the old estimate and bid are cleared before the new
                // estimate is requested, so values priced for the previous car type are not shown
                // meanwhile. Nearby vehicles are then rechecked for the new type.
                DisableFareEstimateCarouselUi = true;
                EstimateData = EstimateData.Clear();
                SelectedBid = SelectedBid.Clear();
                GetFareEstimateCommand.Execute(null);
                CheckNeabyVehicles();
            }
        }
        #endregion


        #region PaymentType
        /// <summary>
        /// This is derived from SelectedPaymentMethod and is refreshed only through the
        /// notifications raised in that setter.
        /// </summary>
        [JsonIgnore]
        public string SelectedPaymentMethodString => SelectedPaymentMethod.GetCarouselFriendlyName();

        /// <summary>
        /// The home or roaming preferences are chosen according to Device.Instance.IsRoaming. If
        /// the chosen set is missing, the result is Cash; it does not fall back to the other set.
        /// </summary>
        [JsonIgnore]
        public BookingPaymentMethod DefaultPaymentMethod
        {
            get
            {
                CustomerBookingDefaults preferences = null;
                if (!Device.Instance.IsRoaming)
                {
                    if (Device.Instance.DefaultHomePreferences != null)
                    {
                        preferences = Device.Instance.DefaultHomePreferences;
                    }
                }
                else
                {
                    if (Device.Instance.DefaultRoamingPreferences != null)
                    {
                        preferences = Device.Instance.DefaultRoamingPreferences;
                    }
                }
                if (preferences == null)
                {
                    return BookingPaymentMethod.Cash;
                }
                return preferences.PaymentMethod;
            }
        }


        [JsonIgnore]
        public BookingPaymentMethod SelectedPaymentMethod
        {
            get
            {
                return CurrentBooking.PaymentMethod;
            }
            set
            {
                // Reselecting the current method only clears the skip flag, reassigns the value
                // and notifies. The co-payment, the estimate and validation are all left as they
                // are.
                if (CurrentBooking.PaymentMethod == value)
                {
                    SkipValidationForPaymentType = false; //make sure we check for changing the card data & account signin here
                    CurrentBooking.PaymentMethod = value;
                    RaisePropertyChanged(() => SelectedPaymentMethod);
                    return;
                }
                // A different method clears any co-payment and cancels the pending operation tied
                // to _cts before the fare estimate UI is disabled.
                CurrentBooking.PaymentMethod = value;
                CurrentBooking.PaymentMethod_CoPayment = null;
                _cts?.Cancel();
                DisableFareEstimateCarouselUi = true;
                // Tips only apply to card payments, so any other method resets the tip to none.
                if (SelectedPaymentMethod != BookingPaymentMethod.Card)
                {
                    SelectedTip = new TipInfo { TipType = TipType.None };
                }

                RaisePropertyChanged(() => SelectedPaymentMethod);
                RaisePropertyChanged(() => SelectedPaymentMethodString);
                RaisePropertyChanged(() => ShowFareEstimateItem);
                RaisePropertyChanged(() => ShowCarTypeItem);
                RaisePropertyChanged(() => ShowRemarksItem);
                RaisePropertyChanged(() => ShowPaymentMethodItem);
                RaisePropertyChanged(() => ShowBidItem);
                RaisePropertyChanged(() => ShowPreferredServiceItem);
                RaisePropertyChanged(() => ShowTipsItem);
                RaisePropertyChanged(() => ShowPromoCodesItem);

                // SkipValidationForPaymentType works as a one-shot flag. When set, it suppresses
                // validation for exactly one change and is then cleared, so the next change is
                // validated again.
                if (SkipValidationForPaymentType)
                {
                    SkipValidationForPaymentType = false;
                    return;
                }
                // Account requirements are checked before card requirements, and both run only
                // after every notification has been raised.
                ValidateAccountBookingRequireAccountData();
                ValidateCardBooking();
            }
        }
        #endregion


        #region Visibility Members

        [JsonIgnore]
        public bool ShowCancelButton
        {
            get { return _showCancelButton; }
            set
            {
                _showCancelButton = value;
                RaisePropertyChanged(() => ShowCancelButton);
            }
        }

        /// <summary>
        /// All three conditions must hold: the stored flag, SMS being enabled in the host settings,
        /// and a non-blank contact number. A missing driver yields false through the
        /// null-conditional.
        /// </summary>
        [JsonIgnore]
        public bool ShowMessageDriverButton
        {
            get
            {
                return _showMessageDriverButton && Device.Instance.HomeSystemConfiguration.HostSettings.SMSDriverEnabled &&
                       !string.IsNullOrWhiteSpace(CurrentBooking.Driver?.DriverContactNumber);
            }
            // The setter is private and is driven through ShowContactDriverLayout.
            private set
            {
                _showMessageDriverButton = value;
                RaisePropertyChanged(() => ShowMessageDriverButton);
            }
        }

        [JsonIgnore]
        public bool ShowCallDriverButton
        {
            get
            {
                // This mirrors the message button but uses the host's call setting instead of the
                // SMS setting.
                return _showCallDriverButton && Device.Instance.HomeSystemConfiguration.HostSettings.CallDriverEnabled &&
                       !string.IsNullOrWhiteSpace(CurrentBooking.Driver?.DriverContactNumber);
            }
            private set
            {
                _showCallDriverButton = value;
                RaisePropertyChanged(() => ShowCallDriverButton);
            }
        }

        [JsonIgnore]
        public bool ShowContactDriverLayout
        {
            // Because this reads the computed button properties, setting it to true can still read
            // back false when the host disables both features or the driver has no contact number.
            get { return (ShowMessageDriverButton || ShowCallDriverButton); }
            set
            {
                ShowMessageDriverButton = value;
                ShowCallDriverButton = value;
                RaisePropertyChanged(() => ShowContactDriverLayout);
            }
        }

        /// <summary>
        /// The licence text and the contact buttons all read from the driver, so replacing the
        /// driver re-raises each of them.
        /// </summary>
        [JsonIgnore]
        public Driver Driver
        {
            get
            {
                return CurrentBooking.Driver;
            }
            set
            {
                CurrentBooking.Driver = value;
                RaisePropertyChanged(() => Driver);
                RaisePropertyChanged(() => DriverTaxiLicenceNumber);
                RaisePropertyChanged(() => ShowMessageDriverButton);
                RaisePropertyChanged(() => ShowCallDriverButton);
                RaisePropertyChanged(() => ShowContactDriverLayout);
            }
        }

        [JsonIgnore]
        public string DriverTaxiLicenceNumber
        {
            get
            {
                // A missing driver or a blank licence becomes an empty string rather than null.
                if (CurrentBooking.Driver != null && !string.IsNullOrWhiteSpace(CurrentBooking.Driver.DriverTaxiLicenceNumber))
                {
                    return CurrentBooking.Driver.DriverTaxiLicenceNumber;
                }
                return string.Empty;
            }
        }

        [JsonIgnore]
        public bool ShowDriverInfoLayout
        {
            // The stored flag is combined with the helper's display rule, so the layout stays
            // hidden whenever that rule says no, whatever value was set.
            get { return _showDriverInfoLayout && CommonHelper.Instance.DisplayDriverPhotoAndName(); }
            set
            {
                _showDriverInfoLayout = value;
                RaisePropertyChanged("ShowDriverInfoLayout");
            }
        }

        [JsonIgnore]
        public byte[] DriverBytes
        {
            get { return _driverBytes; }
            // Set only raises DriverBytes when the reference changes, but ShowDriverInfoLayout is
            // raised on every assignment.
            set { Set(() => DriverBytes, ref _driverBytes, value); RaisePropertyChanged(() => ShowDriverInfoLayout); }
        }

        [JsonIgnore]
        public RelayCommand GetDriverPhotoCommand
        {
            get
            {
                // The command is created once and then reused. CanExecute is true only when the
                // booking has a driver who reports a photo. The photo is fetched by booking and
                // driver identifiers and stored in DriverBytes, which also refreshes the info
                // layout.
                return _getDriverPhotoCommand
                    ?? (_getDriverPhotoCommand = new RelayCommand(
                        async () => { DriverBytes = await BookingManager.Instance.GetDriverPhoto(CurrentBooking.Identifier, CurrentBooking.Driver.DriverIdentifier); },
                        () => { return CurrentBooking.Driver?.DriverPhotoExists ?? false; }));
            }
        }
        #endregion

        [JsonIgnore]
        public bool ShowDriverRatingOptionsLayout
        {
            get { return _showDriverRatingOptionsLayout; }
            set
            {
                _showDriverRatingOptionsLayout = value;
                RaisePropertyChanged("ShowDriverRatingOptionsLayout");
            }
        }

        [JsonIgnore]
        public bool ShowRatingBar
        {
            get { return _showRatingBar; }
            set
            {
                _showRatingBar = value;
                RaisePropertyChanged(() => ShowRatingBar);
            }
        }

        /// <summary>
        /// The arrow shows only while preferred service is visible, the booking is not yet marked
        /// as preferred, and its status is still Pending. Nothing here raises a notification for
        /// it.
        /// </summary>
        [JsonIgnore]
        public bool ShowPreferredServiceArrow => ShowPreferredService && !CurrentBooking.IsPreferredService && CurrentBooking.Status == DispatchStatus.Pending;
        /// <summary>
        /// The pickup street is built from the address parts. For example, unit "3", number "12"
        /// and street "Main St" give "3/12 Main St"; with no unit they give "12 Main St". A blank
        /// number yields the street name alone, dropping any unit.
        /// </summary>
        [JsonIgnore]
        public string PickUpStreet
        {
            get
            {
                if (string.IsNullOrWhiteSpace(CurrentBooking.Pickup.Address.Unit))
                {
                    return string.IsNullOrWhiteSpace(CurrentBooking.Pickup.Address.Number)
                        ? CurrentBooking.Pickup.Address.StreetName
                        : CurrentBooking.Pickup.Address.Number + " " + CurrentBooking.Pickup.Address.StreetName;
                }
                else
                {
                    return string.IsNullOrWhiteSpace(CurrentBooking.Pickup.Address.Number)
                        ? CurrentBooking.Pickup.Address.StreetName
                        : CurrentBooking.Pickup.Address.Unit + "/" + CurrentBooking.Pickup.Address.Number + " " + CurrentBooking.Pickup.Address.StreetName;
                }
            }
        }
        [JsonIgnore]
        public string PickUpSuburb => CurrentBooking.Pickup.Address.Locality1;

        /// <summary>
        /// The " , " separator appears only when both parts are shown, as in "12 Main St ,
        /// Northside". When ShowAddressEntry is off, both parts are hidden and the result is empty.
        /// </summary>
        [JsonIgnore]
        public string PickUpStreetAndSuburb => (ShowPickUpStreet ? PickUpStreet : string.Empty) + (ShowPickUpSuburb ? (ShowPickUpStreet ? " , " : string.Empty) + PickUpSuburb : string.Empty);

        /// <summary>
        /// Stops are joined in array order with "; " between them, so two stops give "A; B". A null
        /// stop array yields an empty string.
        /// </summary>
        [JsonIgnore]
        public string AdditionalStopsAddresses
        {
            get
            {
                var result = string.Empty;
                if (CurrentBooking.ExtraStops != null)
                {
                    for (var i = 0; i < CurrentBooking.ExtraStops.Length; i++)
                    {
                        var extraStop = CurrentBooking.ExtraStops[i];
                        result += (i == 0 ? string.Empty : "; ") + extraStop.Address.ListFormatAddressNew;
                    }
                }
                return result;
            }
        }

        [JsonIgnore]
        public string PickUpPlace
        {
            get
            {
                // Place wins over PlaceName. An empty string is returned when both are blank.
                if (!string.IsNullOrWhiteSpace(CurrentBooking.Pickup.Address.Place))
                {
                    return CurrentBooking.Pickup.Address.Place;
                }
                if (!string.IsNullOrWhiteSpace(CurrentBooking.Pickup.Address.PlaceName))
                {
                    return CurrentBooking.Pickup.Address.PlaceName;
                }
                return string.Empty;
            }
        }

        [JsonIgnore]
        public bool ShowPickUpStreetAndSuburb => !string.IsNullOrWhiteSpace(PickUpStreetAndSuburb) && ShowAddressEntry;

        [JsonIgnore]
        public bool ShowPickUpStreet => !string.IsNullOrWhiteSpace(PickUpStreet) && ShowAddressEntry;

        [JsonIgnore]
        public bool ShowPickUpSuburb => !string.IsNullOrWhiteSpace(PickUpSuburb) && ShowAddressEntry;

        [JsonIgnore]
        public bool ShowPickUpPlace => !string.IsNullOrWhiteSpace(PickUpPlace) && ShowAddressEntry;

        [JsonIgnore]
        public string DestinationStreet => CurrentBooking.Destination.Address.StreetAddress;

        [JsonIgnore]
        public string DestinationSuburb => CurrentBooking.Destination.Address.Locality1;

        [JsonIgnore]
        public string DestinationPlace
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(CurrentBooking.Destination.Address.Place))
                {
                    return CurrentBooking.Destination.Address.Place;
                }
                if (!string.IsNullOrWhiteSpace(CurrentBooking.Destination.Address.PlaceName))
                {
                    return CurrentBooking.Destination.Address.PlaceName;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// This uses the same joining rule as the pickup version, but the street comes directly
        /// from StreetAddress instead of being assembled from unit and number.
        /// </summary>
        [JsonIgnore]
        public string DestinationStreetAndSuburb => (ShowDestinationStreet ? DestinationStreet : string.Empty) + (ShowDestinationSuburb ? (ShowDestinationStreet ? " , " : string.Empty) + DestinationSuburb : string.Empty);

        [JsonIgnore]
        public bool ShowDestinationStreetAndSuburb => !string.IsNullOrWhiteSpace(DestinationStreetAndSuburb) && ShowAddressEntry;

        [JsonIgnore]
        public bool ShowDestinationStreet => !string.IsNullOrWhiteSpace(DestinationStreet) && ShowAddressEntry;

        [JsonIgnore]
        public bool ShowDestinationSuburb => !string.IsNullOrWhiteSpace(DestinationSuburb) && ShowAddressEntry;

        /// <summary>
        /// Unlike the other destination flags, this one does not check ShowAddressEntry, so the
        /// place can show while address entry is off.
        /// </summary>
        [JsonIgnore]
        public bool ShowDestinationPlace => !string.IsNullOrWhiteSpace(DestinationPlace);

        [JsonIgnore]
        public BookingLocation PickupAddress
        {
            get { return CurrentBooking.Pickup; }
            set
            {
                // Assigning the same instance again does nothing, so nothing is cancelled and no
                // new estimate is requested.
                if (!ReferenceEquals(CurrentBooking.Pickup, value))
                {
                    CurrentBooking.Pickup = value;
                    // Any pending work tied to _cts is cancelled before the pickup UI elements are
                    // refreshed for the new location.
                    _cts?.Cancel();
                    UpdatePickUpAddressUiElements();
                    // A new estimate is requested only when the street name differs from
                    // SearchInProgressLabel. In that case the bid is reset to DefaultBid rather
                    // than cleared, which differs from the car type change.
                    if (SearchInProgressLabel != value.Address.StreetName)
                    {
                        DisableFareEstimateCarouselUi = true;
                        EstimateData = EstimateData.Clear();
                        SelectedBid = DefaultBid;
                        GetFareEstimateCommand.Execute(null);
                    }
                }
            }
        }
    }
}
